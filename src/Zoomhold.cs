using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Zoomhold : MonoBehaviour
{
    public Slider sliderVAlues;
    public GameObject SliderObject;
    public FPSPlayer fps;

    public float sliderCurrentValue;
    public float slidernextvale;
    // Each weapon's zoomFOV from before the slider first wrote it; the slider's range stays on it.
    Dictionary<int, float> firstZoomFOV = new Dictionary<int, float>();
    // Start is called before the first frame update
    void Start()
    {
       
    }

    /// <summary>
    /// Same steps as Update, but they run regardless of zoom.
    /// </summary>
    public void A() {
        var zoomFOV = fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;

        Debug.Log(zoomFOV);
        if (firstZoomFOV.TryGetValue(fps.PlayerWeaponsComponent.currentWeapon, out var first)) zoomFOV = first; else firstZoomFOV[fps.PlayerWeaponsComponent.currentWeapon] = zoomFOV;
        sliderVAlues.maxValue = zoomFOV;
        // The range is the weapon's first zoomFOV - 10 to it, so 30 gives 20..30. Setting the bounds clamps the
        // slider's value into that range before it is written back.
        sliderVAlues.minValue = zoomFOV - 10;
        fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = sliderVAlues.value;


    }
    void Update()
    {
        if (fps.zoomed)
        {
            var zoomFOV = fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;

            Debug.Log(zoomFOV);
            if (firstZoomFOV.TryGetValue(fps.PlayerWeaponsComponent.currentWeapon, out var first)) zoomFOV = first; else firstZoomFOV[fps.PlayerWeaponsComponent.currentWeapon] = zoomFOV;
            sliderVAlues.maxValue = zoomFOV;
            sliderVAlues.minValue = zoomFOV - 10;
            fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = sliderVAlues.value;


        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Zoomhold : MonoBehaviour
{
    public Slider sliderVAlues;
    public GameObject SliderObject;
    public FPSPlayer fps;

    public float sliderCurrentValue;
    public float slidernextvale;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    /// <summary>
    /// Same steps as Update, but they run regardless of zoom.
    /// </summary>
    public void A() {
        var ss = fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;

        Debug.Log(ss);
        sliderVAlues.maxValue = ss;
        // The range is zoomFOV - 10 to zoomFOV, so 30 gives 20..30. Setting the bounds clamps the
        // slider's value into that range before it is written back.
        sliderVAlues.minValue = ss - 10;
        fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = sliderVAlues.value;


    }
    void Update()
    {
        if (fps.zoomed)
        {
            var ss = fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;

            Debug.Log(ss);
            sliderVAlues.maxValue = ss;
            sliderVAlues.minValue = ss - 10;
            // Writing the value back moves the next frame's range, so a value of 25 turns 20..30
            // into 15..25.
            fps.PlayerWeaponsComponent.weaponOrder[fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = sliderVAlues.value;


        }
    }
}

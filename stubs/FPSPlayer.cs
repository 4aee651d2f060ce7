// Stand-in for the first-person asset the game is built on: only the members that Zoomhold uses.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public bool zoomed;
    public PlayerWeapons PlayerWeaponsComponent;
}

public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int currentWeapon;
}

public class WeaponBehavior : MonoBehaviour
{
    public float zoomFOV;
}

using UnityEngine;

public class Chaping1002 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The id must be set before ChaPingShow; the last script to start sets the shared id.
        Android_Unity_Ads.ChaPing_Id = 1002;
        Android_Unity_Ads.ChaPingShow();
    }

}

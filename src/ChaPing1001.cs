using UnityEngine;

public class ChaPing1001 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The id must be set before ChaPingShow, which is static, so the show call reads it.
        Android_Unity_Ads.ChaPing_Id = 1001;
        Android_Unity_Ads.ChaPingShow();
    }

}

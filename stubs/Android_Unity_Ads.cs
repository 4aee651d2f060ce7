// Stand-in for the Android ad plugin: no ad network, it only prints which ad it would show.
public class Android_Unity_Ads
{
    public static int ChaPing_Id;

    public static void ChaPingShow()
    {
        UnityEngine.Debug.Log("ad " + ChaPing_Id + " would show");
    }
}

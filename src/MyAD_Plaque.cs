/*
 * Shows or closes an ad by name through ADUtils, muting sound before showing it and unmuting after
 * closing it.
 */
using UnityEngine;

public class MyAD_Plaque
{
    public static void ShowAD(string adName, int level = -1)
    {
        // The level must be 0 or more, so a call that leaves out the level does nothing; without a
        // platform, IsAdBeOpenInLevel is false and nothing is shown.
        if (string.IsNullOrEmpty(adName) || level <= -1) return;
        if (!ADUtils.IsAdBeOpenInLevel(adName, level))
            return;
        Debug.Log("MyAD - Show Plaque : " + adName);
        ADUtils.SoundMute(true);
        ADUtils.OpenAd(adName);
    }

    public static void CloseAD(string adName)
    {
        if (string.IsNullOrEmpty(adName)) return;
        Debug.Log("MyAD - Close Plaque : " + adName);
        ADUtils.CloseAd(adName);
        ADUtils.SoundMute(false);
    }
}

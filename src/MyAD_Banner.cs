/*
 * Shows and closes a banner ad through ADUtils by name, using "banner" by default, ignoring null
 * or empty names and leaving sound unchanged.
 */
using UnityEngine;

public class MyAD_Banner
{
    public static void ShowAD(string adName = "banner")
    {
        if (string.IsNullOrEmpty(adName)) return;
        Debug.Log("MyAD - Show Banner : " + adName);
        ADUtils.OpenAd(adName);
    }
    public static void CloseAD(string adName = "banner")
    {
        if (string.IsNullOrEmpty(adName)) return;
        Debug.Log("MyAD - Close Banner : " + adName);
        ADUtils.CloseAd(adName);
    }
}

/*
 * Opens a native ad sized and placed by a RectTransform, and closes such an ad by name; null or
 * empty names are ignored.
 */
using UnityEngine;

public class MyAD_YuanSheng
{
    public static void ShowAD(string adName,RectTransform rt)
    {
        if (string.IsNullOrEmpty(adName)) return;
        Debug.Log("MyAD - Show YuanSheng : " + adName);
        // Screen size is passed as the reference size, so the scaling is 1 and values go through
        // unchanged, apart from truncation to int; rt must not be null.
        ADUtils.NativeADAdapter(adName,
            (int)rt.rect.width, (int)rt.rect.height, (int)rt.position.x, (int)rt.position.y,
            Screen.width, Screen.height);
    }

    public static void CloseAD(string adName)
    {
        if (string.IsNullOrEmpty(adName)) return;
        Debug.Log("MyAD - Close YuanSheng : " + adName);
        ADUtils.CloseAd(adName);
    }
}

/*
 * Static front for ad requests that forwards each one to PlatformUtils.platform and does nothing,
 * or returns false, when no platform is set. It also builds the event names that MyAD_Video
 * listens for. It mutes sound around video ads and hands ADManager a callback so the later video
 * result can unmute. It scales native-ad rectangles from a reference size to screen pixels.
 */
using UnityEngine;

public class ADUtils
{
    /// <summary>
    /// The platform is read on every access, so each null check sees the current value.
    /// </summary>
    static PlatformInterface platform { get { 
        return PlatformUtils.platform;
    }}

    public enum AdType
    {
        VIDEO = 0, BANNER = 1, PLAQUE = 2, YUANSHENG = 3
    }

    /// <summary>
    /// Each name is the ad name plus a fixed suffix, so the ad "reward" gives
    /// "reward_ready_success" and "reward_video_fail"; these must equal the strings that reach
    /// ADManager for listeners to fire.
    /// </summary>
    public static void GetVidioAdEventNames(string adName, out string evtReadySucc, out string evtReadyFail, out string evtPlaySucc, out string evtPlayFail)
    {
        evtReadySucc = string.Format("{0}_ready_success", adName);
        evtReadyFail = string.Format("{0}_ready_fail", adName);

        evtPlaySucc = string.Format("{0}_video_success", adName);
        evtPlayFail = string.Format("{0}_video_fail", adName);
    }

    public static void GetVidioPlayAdEventNames(string adName, out string evtPlaySucc, out string evtPlayFail) {

        evtPlaySucc = string.Format("{0}_video_success", adName);
        evtPlayFail = string.Format("{0}_video_fail", adName);
    }

    public static void GetVidioReadyAdEventNames(string adName, out string evtReadySucc, out string evtReadyFail) {

        evtReadySucc = string.Format("{0}_ready_success", adName);
        evtReadyFail = string.Format("{0}_ready_fail", adName);
    }

    /// <summary>
    /// Holds the caller's handler from the last OpenAdVideo; each call replaces it, with null if no
    /// handler is passed.
    /// </summary>
    static Callback<bool> callbackSoundMute;
    /// <summary>
    /// A callback stored by OpenAdVideo takes the mute calls until an unmute, and is then cleared.
    /// Otherwise every AudioSource found is muted or unmuted.
    /// </summary>
    public static void SoundMute(bool isMute)
    {
        Debug.Log("ADUtils: sound->mute " + isMute.ToString());
        if (callbackSoundMute != null)
        {
            Debug.Log("ADUtils: set mute by callback");
            callbackSoundMute(isMute);
            // Mute calls keep the callback, so the unmute after the video still reaches it.
            if (!isMute) callbackSoundMute = null;
            return;
        }
        var os = Object.FindObjectsOfType<AudioSource>();
        foreach (var o in os) {
            o.mute = isMute;
        }
        Debug.Log("ADUtils: sound->mute " + isMute.ToString() + " count: " + os.Length);
    }
    
    public static void OpenAd(string adName)
    {
        Debug.Log("ADUtils: OpenAd->adName is " + adName);
        if (platform != null)
        {
            platform.OpenAd(adName);
        }
    }
    public static void OpenAdVideo(string adName, Callback<bool> handleSoundMute = null)
    {
        Debug.Log("ADUtils: OpenAdVideo->adName is " + adName);
        // ADManager.Instance is dereferenced without a check, so it must already exist. Sound is
        // muted before the platform call, even when there is no platform.
        callbackSoundMute = handleSoundMute;

        #region 设置监听声音静音
        //处理设置监听
        ADManager.Instance.callbackSoundMute = SoundMute;
        //视频播放，强制静音声音
        SoundMute(true);
        #endregion

        if (platform != null)
        {
            platform.OpenAd(adName);
        }
    }
    public static void CloseAd(string adName)
    {
        Debug.Log("ADUtils: CloseAd->adName is " + adName);
        if (platform != null)
        {
            platform.CloseAd(adName);
        }
    }

    public static void IsAdReady(string adName) {
        if (platform != null) {
            platform.IsAdReady(adName);
        }
    }
    public static bool IsAdBeOpenInLevel(string adName, int level)
    {
        if (platform != null) {
            // With no platform, every ad counts as closed in every level.
            return platform.IsAdBeOpenInLevel(adName, level);
        }
        return false;
    }

    public static void NativeADAdapter(string adName, int width, int height, int x, int y, int WINSIZE_Width, int WINSIZE_Height)
    {
        // Integer multiply-then-divide truncates. Width 300 with Screen.width 1080 and reference
        // 720 gives 300*1080/720 = 450. A zero reference size throws DivideByZeroException.
        int adjWidth  = (width  * Screen.width ) / WINSIZE_Width ;
        int adjHeight = (height * Screen.height) / WINSIZE_Height;
        int adjX      = (x      * Screen.width ) / WINSIZE_Width ;
        int adjY      = (y      * Screen.height) / WINSIZE_Height;
        OpenAdYuanSheng(adName, adjWidth, adjHeight, adjX, adjY);
    }

    public static void OpenAdYuanSheng(string adName,int width,int height,int x,int y){
        Debug.Log("ADUtils: OpenAdYuanSheng->adName is " + adName);
        if (platform != null)
        {
            platform.OpenAdYuanSheng(adName, width, height, x, y);
        }
    }
}

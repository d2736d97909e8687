/*
 * Keeps one persistent receiver for ad results that arrive as strings, and passes each non-empty
 * string on as an event name through EventManager. Awake keeps the first instance across scene
 * loads and destroys any later copy. After a video result, sound is unmuted, either through a
 * one-shot callback that ADUtils.OpenAdVideo installs or by unmuting every AudioSource.
 */
using UnityEngine;

#pragma warning disable 0649 // Disable warning, variable is dynamically set
public class ADManager : MonoBehaviour
{
    public static ADManager Instance { get; private set; }

    public Callback<bool> callbackSoundMute;

    private void Awake()
    {
        if (Instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    public static void Dispose()
    {
        if (Instance)
        {
            Destroy(Instance.gameObject);
            Instance = null;
        }
    }

    /// <summary>
    /// A set callback is used once and then cleared, so the next mute call with no new callback
    /// falls back to every AudioSource. After ADUtils.OpenAdVideo, the callback is
    /// ADUtils.SoundMute, so an unmute here becomes ADUtils.SoundMute(false).
    /// </summary>
    void SoundMute(bool isMute)
    {
        Debug.Log("ADManager: sound->mute " + isMute.ToString());
        if (callbackSoundMute != null)
        {
            Debug.Log("ADManager: set mute by callback");
            callbackSoundMute(isMute);
            callbackSoundMute = null;
            return;
        }
        var os = Object.FindObjectsOfType<AudioSource>();
        foreach (var o in os) {
            o.mute = isMute;
        }
        Debug.Log("ADManager: sound->mute " + isMute.ToString() + " count: " + os.Length);
    }
    /// <summary>
    /// The incoming string is itself the event name, so listeners fire only when it exactly equals
    /// a name they registered.
    /// </summary>
    public void AdCheckCallBack(string param)
    {
        if (string.IsNullOrEmpty(param))
            return;
        Debug.Log("ADManager: AdCheckCallBack -> " + param);
        EventManager.GetInstance.DispatchEvent(param, null);
    }

    public void VideoCallBack(string param)
    {
        if (string.IsNullOrEmpty(param))
            return;
        Debug.Log("ADManager: VideoCallBack -> " + param);
        EventManager.GetInstance.DispatchEvent(param, null);
        // Unmuting comes after the dispatch, so the result handlers run while sound is still
        // muted.
        SoundMute(false);
    }
}

/*
 * Wraps one video ad. The constructor derives four event names from the ad name and listens for
 * them. CheckReady and ShowAD ask the platform through ADUtils. The resulting events set isReady
 * and call the callbacks stored by SetCallback. In test mode both requests dispatch their success
 * event at once instead. Destroy clears the callbacks and removes the listeners.
 */
using System;
using UnityEngine;
using UnityGame;

public class MyAD_Video
{
    //缓存广告状态
    public bool isReady = false;
    //缓存回调
    private Callback<bool> callbackPlayed;
    private Callback<bool> callbackReady;

    private string adName;
    //事件
    string eventNameReadySucc;
    string eventNameReadyFail;

    string eventNamePlaySucc;
    string eventNamePlayFail;

    public static bool isTest
    {
        // GameTest sets both flags true by default, so test mode is on unless one of them is
        // cleared.
        get { return GameTest.isEnabled && GameTest.isTestAd; }
    }

    public MyAD_Video(string name) {
                adName = name;
        ADUtils.GetVidioReadyAdEventNames(adName, out eventNameReadySucc, out eventNameReadyFail);
        ADUtils.GetVidioPlayAdEventNames (adName, out eventNamePlaySucc,  out eventNamePlayFail);

        Destroy();

        EventManager.GetInstance.AddEventListener(eventNameReadySucc, onReady);
        EventManager.GetInstance.AddEventListener(eventNameReadyFail, onReadyFail);

        EventManager.GetInstance.AddEventListener(eventNamePlaySucc,  onFinish);
        EventManager.GetInstance.AddEventListener(eventNamePlayFail,  onFail);
        
    }

    //回调设定
    public void SetCallback(Callback<bool> cbReady, Callback<bool> cbPlayed)
    {
        // Either callback may be null. cbReady gets true or false from the ready events and
        // cbPlayed from the play events; a new call replaces both.
        callbackPlayed = cbPlayed;
        callbackReady = cbReady;
    }

   /// <summary>
   /// Clears the callbacks and stops listening to the ad's events.
   /// </summary>
   public void Destroy() {
        callbackPlayed = null;
        callbackReady = null;

        EventManager.GetInstance.RemoveEventListener(eventNameReadySucc, onReady);
        EventManager.GetInstance.RemoveEventListener(eventNameReadyFail, onReadyFail);

        EventManager.GetInstance.RemoveEventListener(eventNamePlaySucc,  onFinish);
        EventManager.GetInstance.RemoveEventListener(eventNamePlayFail,  onFail);
   }

    public void CheckReady()
    {
        Debug.Log("MyAD - Is Ready : " + adName);
        if (isTest)
        {
            // In test mode the ready-success event is raised here instead of by the platform.
            EventManager.GetInstance.DispatchEvent(eventNameReadySucc, null);
            return;
        }
        // Without test mode the answer comes back later as one of the ready events, for example
        // when ADManager.AdCheckCallBack dispatches that name.
        ADUtils.IsAdReady(adName);
    }

    //播出视频广告   
    public void ShowAD()
    {
        
        Debug.Log("MyAD - Show Video : " + adName);

        if (isTest)
        {
            // The test path raises play success without muting sound.
            EventManager.GetInstance.DispatchEvent(eventNamePlaySucc, null);
            return;
        }
        // No mute handler is passed, so every AudioSource is muted; ADManager.VideoCallBack later
        // unmutes them through ADUtils.SoundMute(false).
        ADUtils.OpenAdVideo(adName);
    }
    //EVENT HANDLE
    /// <summary>
    /// 视频
    /// </summary>
    private void onReady(object o = null)
    {
        try {
            // isReady is set before the callback runs, so the callback can read the new state. The
            // catch logs callback exceptions instead of passing them to the dispatcher.
            isReady = true;
            Debug.Log("onReady - " + adName);
            if(callbackReady != null) {
                callbackReady(true);
            }
        }catch(Exception e) {
            Debug.Log("!!EXCEPTION!! - " + e.Message);
        }
    }

    private void onReadyFail(object o = null)
    {
        try {
            isReady = false;
            Debug.Log("onReadyFail - " + adName);
            if(callbackReady != null) {
                callbackReady(false);
            }
        }catch(Exception e) {
            Debug.Log("!!EXCEPTION!! - " + e.Message);
        }
    }

    private void onFinish(object o = null)
    {
        try {
            Debug.Log("onFinish - " + adName);
            // isReady is not reset here, so it stays true after playback until another ready event
            // arrives.
            if(callbackPlayed != null) {
                callbackPlayed(true);
            }
        }catch(Exception e) {
            Debug.Log("!!EXCEPTION!! - " + e.Message);
        }
    }

    private void onFail(object o = null)
    {
        try {
            Debug.Log("onFail - " + adName);
            if(callbackPlayed != null) {
                callbackPlayed(false);
            }
        }catch(Exception e) {
            Debug.Log("!!EXCEPTION!! - " + e.Message);
        }
    }
}

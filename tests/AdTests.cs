using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AdTests
{
	static MyAD_Video video;
	static List<string> results;

	static void StartAndroid(bool testAd)
	{
		Player.Start(RuntimePlatform.Android);
		Scene.Build();
		// In test mode video calls answer at once and never reach Java.
		GameTest.isTestAd = testAd;
		// The lambdas capture this test's own list, so a later test's list is untouched.
		var videoResults = results = new List<string>();
		video = new MyAD_Video("reward");
		video.SetCallback(ready => videoResults.Add("ready " + ready), played => videoResults.Add("played " + played));
	}

	static void Java(string method, string eventName)
	{
		// Stands in for Java answering through a message to the ADManager object.
		GameObject.Find("ADManager").SendMessage(method, eventName);
	}

	[Fact]
	public void VideoInTestModeAnswersAtOnceWithoutJava()
	{
		StartAndroid(true);
		video.CheckReady();
		video.ShowAD();
		Assert.Equal(new[] { "ready True", "played True" }, results);
		Assert.True(video.isReady);
		Assert.Empty(Scene.Activity.Calls);
	}

	[Fact]
	public void VideoAsksJavaAndPlaysWithSoundMuted()
	{
		StartAndroid(false);
		video.CheckReady();
		Java("AdCheckCallBack", "reward_ready_success");
		video.ShowAD();
		// Music stays muted while the video plays and is unmuted by its result.
		Assert.True(Scene.Music.mute);
		Java("VideoCallBack", "reward_video_success");
		Assert.False(Scene.Music.mute);
		Assert.Equal(new[] { "ready True", "played True" }, results);
		Assert.Equal(new[] { "isAdReady(reward)", "openAd(reward)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void VideoReadyFailAndPlayFail()
	{
		StartAndroid(false);
		Java("AdCheckCallBack", "reward_ready_success");
		// A later fail overrides an earlier ready.
		Java("AdCheckCallBack", "reward_ready_fail");
		Assert.False(video.isReady);
		video.ShowAD();
		Java("VideoCallBack", "reward_video_fail");
		// A failed video unmutes as well.
		Assert.False(Scene.Music.mute);
		Assert.Equal(new[] { "ready True", "ready False", "played False" }, results);
	}

	[Fact]
	public void EmptyCallbackParamDoesNothing()
	{
		StartAndroid(false);
		video.ShowAD();
		// An empty event name is ignored: no callback and no unmute.
		Java("AdCheckCallBack", "");
		Java("VideoCallBack", "");
		Assert.True(Scene.Music.mute);
		Assert.Empty(results);
	}

	[Fact]
	public void SoundMuteHandlerTakesTheMuteAndTheUnmute()
	{
		StartAndroid(false);
		var mutes = new List<bool>();
		// With a handler, the mute goes to it and Music is left alone.
		ADUtils.OpenAdVideo("reward", mutes.Add);
		Assert.Equal(new[] { true }, mutes);
		Assert.False(Scene.Music.mute);
		Java("VideoCallBack", "reward_video_success");
		Assert.Equal(new[] { true, false }, mutes);
		Assert.False(Scene.Music.mute);
		// The handler served only that video; a direct SoundMute mutes Music.
		ADUtils.SoundMute(true);
		Assert.Equal(new[] { true, false }, mutes);
		Assert.True(Scene.Music.mute);
	}

	[Fact]
	public void DestroyedVideoNoLongerListens()
	{
		StartAndroid(false);
		// After Destroy the video no longer takes ready messages.
		video.Destroy();
		Java("AdCheckCallBack", "reward_ready_success");
		Assert.False(video.isReady);
	}

	[Fact]
	public void SecondADManagerDestroysItselfAndDisposeClears()
	{
		StartAndroid(false);
		ADManager first = ADManager.Instance;
		ADManager second = new GameObject("ADManager").AddComponent<ADManager>();
		// A destroyed Unity object compares as false.
		Assert.False(second);
		Assert.Same(first, ADManager.Instance);
		ADManager.Dispose();
		Assert.False(first);
		Assert.Null(ADManager.Instance);
	}

	[Fact]
	public void Banner()
	{
		StartAndroid(false);
		MyAD_Banner.ShowAD();
		MyAD_Banner.CloseAD();
		MyAD_Banner.ShowAD("my_banner");
		// An empty name opens nothing.
		MyAD_Banner.ShowAD("");
		Assert.Equal(new[] { "openAd(banner)", "closeAd(banner)", "openAd(my_banner)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void InterstitialOpensWhenJavaApprovesTheLevel()
	{
		StartAndroid(false);
		Scene.Activity.Answers["isAdBeOpenInLevel"] = true;
		MyAD_Plaque.ShowAD("plaque", 3);
		Assert.True(Scene.Music.mute);
		MyAD_Plaque.CloseAD("plaque");
		Assert.False(Scene.Music.mute);
		Assert.Equal(new[] { "isAdBeOpenInLevel(plaque, 3)", "openAd(plaque)", "closeAd(plaque)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void InterstitialGate()
	{
		StartAndroid(false);
		Scene.Activity.Answers["isAdBeOpenInLevel"] = false;
		// A refused level opens nothing and leaves the music on.
		MyAD_Plaque.ShowAD("plaque", 3);
		Assert.False(Scene.Music.mute);
		MyAD_Plaque.ShowAD("plaque");
		// Neither a call without a level nor an empty name reaches Java.
		MyAD_Plaque.ShowAD("", 3);
		Assert.Equal(new[] { "isAdBeOpenInLevel(plaque, 3)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void NativeAdScalesToTheScreen()
	{
		StartAndroid(false);
		var rt = Scene.UI<RectTransform>("NativeAd", null, 600, 200);
		rt.position = new Vector3(540, 300, 0);
		MyAD_YuanSheng.ShowAD("native", rt);
		// Every value is scaled by 1.5: 100 to 150, 50 to 75, 200 to 300.
		ADUtils.NativeADAdapter("native", 100, 50, 100, 200, 720, 1280);
		MyAD_YuanSheng.CloseAD("native");
		Assert.Equal(new[] { "openAdYuanSheng(native, 600, 200, 540, 300)", "openAdYuanSheng(native, 150, 75, 150, 300)", "closeAd(native)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void InTheEditorAdsOnlyLog()
	{
		Player.Start(RuntimePlatform.LinuxEditor);
		Scene.Build();
		GameTest.isTestAd = false;
		// In the editor ads only write to the log.
		string log = Player.Logged(() => {
			var editorVideo = new MyAD_Video("reward");
			editorVideo.CheckReady();
			editorVideo.ShowAD();
			MyAD_Banner.ShowAD();
			MyAD_Plaque.ShowAD("plaque", 3);
			MyAD_YuanSheng.ShowAD("native", Scene.Death.button.GetComponent<RectTransform>());
		});
		Assert.Contains("MyAD - Show Banner : banner", log);
		Assert.Empty(Scene.Activity.Calls);
	}
}

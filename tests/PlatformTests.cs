/*
 * Checks how platform services and analytics are routed by RuntimePlatform. On Android they reach
 * the Java side, which records them in Scene.Activity.Calls and answers them from
 * Scene.Activity.Answers. On iPhone they are written to the console log, and in the editor they
 * return null, 0 or false and record nothing. Each test starts with Player.Start, which clears
 * calls and answers and nulls PlatformUtils' _platform field, so no result carries over between
 * tests.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlatformTests
{
	/// <summary>
	/// Parameters for the map overloads; Android records them as {item=sword, count=2} and iPhone
	/// logs them as JSON.
	/// </summary>
	static readonly Dictionary<string, string> Map = new Dictionary<string, string> { { "item", "sword" }, { "count", "2" } };

	[Fact]
	public void LevelAnalytics()
	{
		Player.Start(RuntimePlatform.Android);
		GameTJ.Level_Enter(5);
		GameTJ.Level_Fail();
		GameTJ.Level_Enter(2, true);
		GameTJ.Level_Succ();
		// Level_Enter names the level L_ plus its number, or S_ when the second argument is true;
		// Level_Fail and Level_Succ reuse the last entered name with an empty string.
		Assert.Equal(new[] { "startLevel(L_5)", "failLevel(L_5, \"\")", "startLevel(S_2)", "finishLevel(S_2, \"\")" }, Scene.Activity.Calls);
	}

	[Fact]
	public void CustomEvents()
	{
		Player.Start(RuntimePlatform.Android);
		TJUtils.TJCustomEvent("open_shop");
		TJUtils.TJCustomEvent("open_shop", "tab2");
		TJUtils.TJCustomEvent("buy", Map);
		TJUtils.FinishName("home");
		Assert.Equal(new[] { "TJCustomEvent(open_shop)", "TJCustomEvent(open_shop, tab2)", "TJCustomEvent(buy, {item=sword, count=2})", "finishName(home)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void EmptyLabelFallsBackAndNullMapIsDropped()
	{
		Player.Start(RuntimePlatform.Android);
		TJUtils.TJCustomEvent("open_shop", "");
		TJUtils.TJCustomEvent("buy", (Dictionary<string, string>)null);
		// An empty label falls back to the one-argument event, while a null map sends nothing at
		// all.
		Assert.Equal(new[] { "TJCustomEvent(open_shop)" }, Scene.Activity.Calls);
	}

	[Fact]
	public void IPhonePlayerGoesThroughIOSManager()
	{
		Player.Start(RuntimePlatform.IPhonePlayer);
		string log = Player.Logged(() => {
			TJUtils.TJCustomEvent("buy", Map);
			TJUtils.FinishName("home");
		});
		Assert.Contains("{\"item\":\"sword\",\"count\":\"2\"}", log);
		// On iPhone the events go to the log, and GetChannel answers "ios" with no Java call
		// recorded.
		Assert.Contains("退出到合集主页", log);
		Assert.Equal("ios", PlatformUtils.GetChannel());
		Assert.Empty(Scene.Activity.Calls);
	}

	[Fact]
	public void PlatformServicesReachJava()
	{
		Player.Start(RuntimePlatform.Android);
		// Answers are keyed by the Java method each query calls; IsAudit has no answer here and
		// returns false.
		var answers = Scene.Activity.Answers;
		answers["GetChannel"] = "store_a";
		answers["isSupportExit"] = true;
		answers["GetIconCount"] = 4;
		answers["GetIconURL"] = "icon2.png";
		answers["getGiftCtrlFlagUse"] = 1;
		answers["GetObjId"] = "p42";
		Assert.Equal("store_a", PlatformUtils.GetChannel());
		Assert.True(PlatformUtils.IsSupportExit());
		Assert.Equal(4, PlatformUtils.GetIconCount());
		Assert.Equal("icon2.png", PlatformUtils.GetIconURL(2));
		Assert.False(PlatformUtils.IsAudit());
		Assert.Equal(1, PlatformUtils.platform.GetGiftCtrlFlagUse(7));
		Assert.Equal("p42", PlatformUtils.platform.GetProjectId());
		// Clearing here limits the list to the calls made from this point on. The recorded Java
		// names can differ from the C# ones, e.g. GetSceneIndex records SceneIndex() and
		// OpenActivityPage records openActivity().
		Scene.Activity.Calls.Clear();
		PlatformUtils.OpenExitGame();
		PlatformUtils.ApplicationExit();
		PlatformUtils.ShockPhone();
		PlatformUtils.OnIconClicked(2);
		PlatformUtils.OpenPrivacyPolicy();
		PlatformUtils.SetKeyEnable();
		PlatformInterface platform = PlatformUtils.platform;
		platform.OrderPay(3);
		platform.OrderPay(3, "gold");
		platform.OrderPay(3, 600, "gold");
		platform.UseCDKey("ABC");
		platform.GetSceneIndex();
		platform.GetGameList();
		platform.IsMoreGameBtn();
		platform.OpenMoreGame();
		platform.OpenActivityPage();
		platform.OpenActivityNotice();
		platform.OpenRank();
		platform.OpenUserAgreement();
		platform.OpenFeedback();
		Assert.Equal(new[] {
			"openExitGame()", "ApplicationExit()", "ShockPhone()", "OnIconClicked(2)", "OpenPrivacyPolicy()", "SetKeyEnable()",
			"orderPay(3)", "orderPay(3, gold)", "orderPay(3, 600, gold)", "useCDKey(ABC)", "SceneIndex()", "GetGameList()",
			"isMoreGameBtn()", "openMoreGame()", "openActivity()", "openActivityNotice()", "openRank()", "openUserAgreement()", "OpenFeedback()",
		}, Scene.Activity.Calls);
	}

	[Fact]
	public void EditorFallbacks()
	{
		Player.Start(RuntimePlatform.LinuxEditor);
		Assert.Null(PlatformUtils.GetChannel());
		Assert.Null(PlatformUtils.GetIconURL(2));
		Assert.Equal(0, PlatformUtils.GetIconCount());
		Assert.False(PlatformUtils.IsSupportExit());
		Assert.False(PlatformUtils.IsAudit());
		PlatformUtils.OpenExitGame();
		TJUtils.TJCustomEvent("open_shop");
		Assert.Empty(Scene.Activity.Calls);
	}

	[Fact]
	public void SignatureCheckRefusesOnAndroidWithoutASignature()
	{
		Player.Start(RuntimePlatform.LinuxEditor);
		// Off Android the check passes; on Android with no signature answer it fails and logs a
		// message.
		Assert.True(SignatureVerify.IsCorrect());
		Player.Start(RuntimePlatform.Android);
		bool correct = true;
		string log = Player.Logged(() => correct = SignatureVerify.IsCorrect("store_a"));
		Assert.False(correct);
		Assert.Contains("没有获得签名", log);
	}
}

/*
 * Drives the stage picker, the FPS counter and the popup system through their buttons and
 * callbacks. StartScene is the shared setup: it restarts the player, builds the scene, gives
 * GameTest a DataStage with stages 3 and 12, runs one frame and shows PanelRoot. The tests then
 * press buttons with onClick.Invoke and check the selected stage and the panel's visibility.
 */
using UnityEngine;
using UnityGame.Core.UI;
using UnityGame.Data;
using Xunit;

public class PanelAndPopupTests
{
	static void StartScene()
	{
		Player.Start(RuntimePlatform.Android);
		Scene.Build();
		GameTest._DataStage = new DataStage();
		GameTest._DataStage.Order.Add(new DataStage.Stage { StageNo = 3, Prefab = new GameObject("Stage3") });
		GameTest._DataStage.Order.Add(new DataStage.Stage { StageNo = 12, Prefab = new GameObject("Stage12") });
		Engine.RunFrame();
		Scene.PanelRoot.SetActive(true);
	}

	[Fact]
	public void StagePickerSelectsByInput()
	{
		StartScene();
		Scene.StageInput.text = "12";
		Scene.OK.onClick.Invoke();
		Assert.Equal(12, GameTest.StageNoSelected);
		Assert.False(Scene.PanelRoot.activeSelf);
	}

	[Fact]
	public void StagePickerWithNoMatchClearsTheInputAndCancelHides()
	{
		StartScene();
		GameTest.StageNoSelected = 3;
		Scene.StageInput.text = "99";
		Scene.OK.onClick.Invoke();
		// An input that matches no stage resets the earlier selection of 3 to -1, empties the
		// input and keeps the panel open.
		Assert.Equal(-1, GameTest.StageNoSelected);
		Assert.Equal("", Scene.StageInput.text);
		Assert.True(Scene.PanelRoot.activeSelf);
		Scene.Cancel.onClick.Invoke();
		Assert.False(Scene.PanelRoot.activeSelf);
	}

	[Fact]
	public void FpsCounterAndToggle()
	{
		StartScene();
		Scene.PanelRoot.SetActive(false);
		// Runs frames covering about 0.6 seconds of engine time with the panel hidden, then
		// expects an "FPS:" label followed by a positive whole number.
		for (float t = 0; t < 0.6f; t += Engine.FrameTime)
			Engine.RunFrame();
		Assert.Matches("^FPS:[1-9][0-9]*$", Scene.Fps.text);
		Assert.False(Scene.Panel.transform.Find("Memory").GetComponent<UnityEngine.UI.Text>().enabled);
		var fpsButton = Scene.Fps.GetComponent<UnityEngine.UI.Button>();
		fpsButton.onClick.Invoke();
		Assert.True(Scene.PanelRoot.activeSelf);
		fpsButton.onClick.Invoke();
		Assert.False(Scene.PanelRoot.activeSelf);
	}

	[Fact]
	public void SecondOrDisabledPanelDestroysItself()
	{
		StartScene();
		GameTest second = new GameObject("GameTest2").AddComponent<GameTest>();
		// A destroyed Unity object compares as false, so the second GameTest has destroyed itself
		// while the first panel remains.
		Assert.False(second);
		Assert.True(Scene.Panel);
		Player.Start(RuntimePlatform.Android);
		// Player.Start has already destroyed the first instance, so this shows that with isEnabled
		// off even a lone GameTest destroys itself.
		GameTest.isEnabled = false;
		Assert.False(new GameObject("GameTest").AddComponent<GameTest>());
	}

	[Fact]
	public void PopupOpensItsView()
	{
		StartScene();
		int opened = 0;
		PopupParam param = PopupSystem.Instance.Show("Pause", new PopupParam().SetOpen(() => opened++).SetParam(3));
		// Show ran the open callback once and passed the parameter through; the later CallOpen
		// does not run it a second time.
		Assert.Equal(1, opened);
		Assert.Equal("Pause", param.UIBase.name);
		Assert.True(param.UIBase.gameObject.activeSelf);
		Assert.Equal(3, param.GetParam<int>());
		param.CallOpen();
		Assert.Equal(1, opened);
		Assert.NotNull(PopupSystem.Instance.Show("Pause").UIBase);
		// An unknown popup name still returns a PopupParam, but one with no UIBase.
		Assert.Null(PopupSystem.Instance.Show("Missing").UIBase);
	}

	[Fact]
	public void PopupCallbacksRunOnce()
	{
		string calls = "";
		var param = new PopupParam().SetClose(() => calls += "close ").SetDecide(() => calls += "decide ").SetCancel(() => calls += "cancel ");
		for (int i = 0; i < 2; i++)
		{
			param.CallClose();
			param.CallDecide();
			param.CallCancel();
		}
		// Two rounds of calls leave each callback's text only once, so every callback fires on its
		// first call alone.
		Assert.Equal("close decide cancel ", calls);
	}
}

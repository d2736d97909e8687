// The start: does the engine's part for the scripts in src/ (builds the scene, runs frames and
// answers as the Java side would) on the Android player, then runs each job once.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityGame.Core.UI;
using UnityGame.Data;

Application.platform = RuntimePlatform.Android;
Screen.SetResolution(1125, 2436, true);
Screen.safeArea = new Rect(0, 102, 1125, 2300);
Scene.Activity.Answers["GetChannel"] = "store_a";
Scene.Activity.Answers["isAdBeOpenInLevel"] = true;
Scene.Build();
for (int i = 0; i < 40; i++)
	Engine.RunFrame();
Debug.Log("Example: " + Scene.Fps.text + ", footer y " + Scene.Footer.GetComponent<RectTransform>().anchoredPosition.y + ", canvas match " + Scene.Scaler.matchWidthOrHeight);
Debug.Log("Example: first death button copy at " + Scene.Death.transform.Find("DeathButton(Clone)").GetComponent<RectTransform>().anchoredPosition);

// Video ad, with the Java side's answers
GameTest.isTestAd = false;
var video = new MyAD_Video("reward");
video.SetCallback(ready => Debug.Log("Example: reward ready " + ready), played => Debug.Log("Example: reward played " + played));
video.CheckReady();
GameObject.Find("ADManager").SendMessage("AdCheckCallBack", "reward_ready_success");
video.ShowAD();
Debug.Log("Example: music muted while the video plays: " + Scene.Music.mute);
GameObject.Find("ADManager").SendMessage("VideoCallBack", "reward_video_success");
Debug.Log("Example: music muted after it: " + Scene.Music.mute);

// Banner, interstitial and native ads
MyAD_Banner.ShowAD();
MyAD_Plaque.ShowAD("plaque", 3);
MyAD_Plaque.CloseAD("plaque");
Scene.Death.button.transform.position = new Vector3(540, 300, 0);
MyAD_YuanSheng.ShowAD("native", Scene.Death.button.GetComponent<RectTransform>());

// Analytics, a platform call and the signature check
GameTJ.Level_Enter(5);
GameTJ.Level_Succ();
TJUtils.TJCustomEvent("buy", new Dictionary<string, string> { { "item", "sword" }, { "count", "2" } });
Debug.Log("Example: channel " + PlatformUtils.GetChannel());
Debug.Log("Example: signature correct " + SignatureVerify.IsCorrect());

// A popup and the stage picker
PopupSystem.Instance.Show("Pause", new PopupParam().SetOpen(() => Debug.Log("Example: Pause opened")).SetParam(3));
GameTest._DataStage = new DataStage();
GameTest._DataStage.Order.Add(new DataStage.Stage { StageNo = 12, Prefab = new GameObject("Stage12") });
Scene.Fps.GetComponent<Button>().onClick.Invoke();
Scene.StageInput.text = "12";
Scene.OK.onClick.Invoke();
Debug.Log("Example: stage selected " + GameTest.StageNoSelected + ", panel shown " + Scene.PanelRoot.activeSelf);
Debug.Log("Example: Java calls " + string.Join(" ", Scene.Activity.Calls));

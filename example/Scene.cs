// The example's scene, as the game's scene file would hold it: the scripts on their objects with
// their serialized fields filled. The tests build it too.
using UnityEngine;
using UnityEngine.UI;
using UnityGame.Core.UI;
using UnityGame.Utility.Adjuster;

/// <summary>
/// Built fresh by every test after Player.Start, so these statics always point at the latest scene.
/// </summary>
public static class Scene
{
	public static AudioSource Music;
	public static GameTest Panel;
	public static GameObject PanelRoot;
	public static Text Fps;
	public static InputField StageInput;
	public static Button OK;
	public static Button Cancel;
	public static AnchorFooter Footer;
	public static CanvasScaler Scaler;
	public static DeathButtonControl Death;

	/// <summary>
	/// UnityPlayer's currentActivity: the stand-in of the game's Java side.
	/// </summary>
	public static AndroidJavaObject Activity
	{
		get { return new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"); }
	}

	/// <summary>
	/// Makes a named width-by-height RectTransform under parent, or at the root when parent is
	/// null, and returns T if already present, else adds it.
	/// </summary>
	public static T UI<T>(string name, GameObject parent, float width = 100, float height = 40) where T : Component, new()
	{
		var go = new GameObject(name);
		go.AddComponent<RectTransform>().sizeDelta = new Vector2(width, height);
		go.transform.SetParent(parent?.transform);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static void Build()
	{
		// The object must be named ADManager, because the tests reach it with GameObject.Find the
		// way Java messages would.
		new GameObject("ADManager").AddComponent<ADManager>();
		Music = new GameObject("Music").AddComponent<AudioSource>();

		var panel = new GameObject("GameTest");
		Panel = panel.AddComponent<GameTest>();
		PanelRoot = UI<RectTransform>("Root", panel).gameObject;
		Fps = UI<Text>("FPS", panel);
		// The FPS text is also a button; a click toggles PanelRoot.
		Fps.gameObject.AddComponent<Button>();
		StageInput = UI<InputField>("InputStageNo", PanelRoot);
		OK = UI<Button>("OK", PanelRoot);
		Cancel = UI<Button>("Cancel", PanelRoot);
		// These names must match GameTest's serialized field names.
		Engine.SetSerializedField(Panel, "root", PanelRoot);
		Engine.SetSerializedField(Panel, "_TextFps", Fps);
		Engine.SetSerializedField(Panel, "_TextMemory", UI<Text>("Memory", panel));
		Engine.SetSerializedField(Panel, "inputStageNo", StageInput);
		Engine.SetSerializedField(Panel, "btnOK", OK);
		Engine.SetSerializedField(Panel, "btnCancel", Cancel);
		// Root starts hidden; tests show it themselves.
		PanelRoot.SetActive(false);

		var popups = new GameObject("PopupSystem").AddComponent<DefaultPopupSystem>();
		// Pause is an inactive view under the popup system until Show opens it.
		UI<UIBase>("Pause", popups.gameObject).gameObject.SetActive(false);

		Footer = UI<AnchorFooter>("Footer", null);
		var canvas = new GameObject("Canvas");
		Scaler = canvas.AddComponent<CanvasScaler>();
		// Starts at height match (1); on long screens CanvasAspectSetter switches it to width (0).
		Scaler.matchWidthOrHeight = 1;
		canvas.AddComponent<CanvasAspectSetter>();
		Death = UI<DeathButtonControl>("DeathButtons", canvas, 0, 0);
		// Three copies of the 40-high template are stacked under DeathButtons.
		Death.countOfAnimations = 3;
		Death.button = UI<Button>("DeathButton", null, 200, 40);
	}
}

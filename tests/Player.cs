using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scene and the platform are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the player for each test: an empty scene without the objects kept on load, the given platform and screen, the
/// Java side with no calls and no answers, and the debug settings as shipped.
/// </summary>
static class Player
{
	public static void Start(RuntimePlatform platform, int width = 1080, int height = 1920)
	{
		ADManager.Dispose();
		if (GameTest.Instance)
			UnityEngine.Object.Destroy(GameTest.Instance.gameObject);
		Engine.EmptyScene();
		Application.platform = platform;
		typeof(PlatformUtils).GetField("_platform", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Screen.SetResolution(width, height, true);
		Scene.Activity.Calls.Clear();
		Scene.Activity.Answers.Clear();
		GameTest.isEnabled = true;
		GameTest.isTestAd = true;
		GameTest.StageNoSelected = -1;
	}

	/// <summary>
	/// What the action logs.
	/// </summary>
	public static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}

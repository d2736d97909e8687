/*
 * Checks screen-dependent layout and a collider helper on a restarted Android player. FooterY is
 * the shared path for the footer tests: it sets the screen and safe area, builds the scene, runs
 * one frame and reads the footer back.
 */
using UnityEngine;
using UnityGame.Ext;
using Xunit;

public class LayoutTests
{
	/// <summary>
	/// The footer is preset to (7, -1), so a y still at -1 means nothing adjusted it, and x must
	/// stay 7 in every case.
	/// </summary>
	static float FooterY(int width, int height, float inset = 0)
	{
		Player.Start(RuntimePlatform.Android, width, height);
		// The safe area starts inset pixels above the bottom edge; with the default inset of 0 it
		// covers the whole screen.
		Screen.safeArea = new Rect(0, inset, width, height - inset);
		Scene.Build();
		Scene.Footer.GetComponent<RectTransform>().anchoredPosition = new Vector2(7, -1);
		Engine.RunFrame();
		Assert.Equal(7, Scene.Footer.GetComponent<RectTransform>().anchoredPosition.x);
		return Scene.Footer.GetComponent<RectTransform>().anchoredPosition.y;
	}

	[Fact]
	public void FooterOnTheReferenceScreen()
	{
		Assert.Equal(250, FooterY(640, 1136), 3);
		Assert.Equal(234.7, FooterY(720, 1200), 1);
	}

	[Fact]
	public void FooterOnALongScreenFollowsWidthAndTheInset()
	{
		Assert.Equal(363.0, FooterY(1125, 2436, 102), 1);
	}

	[Fact]
	public void FooterOnA3To2ScreenStays()
	{
		// On a 640x960 screen the y keeps the preset -1, so the footer is left where it was.
		Assert.Equal(-1, FooterY(640, 960));
	}

	[Fact]
	public void CanvasAspectSetterMatchesWidthOnLongScreensOnly()
	{
		Player.Start(RuntimePlatform.Android, 1125, 2436);
		Scene.Build();
		// The long 1125x2436 screen matches width (0) and the 1080x1920 screen below matches
		// height (1); neither leaves a CanvasAspectSetter on the scaler's object.
		Assert.Equal(0, Scene.Scaler.matchWidthOrHeight);
		Assert.Null(Scene.Scaler.GetComponent<UnityGame.Utility.Adjuster.CanvasAspectSetter>());
		Player.Start(RuntimePlatform.Android, 1080, 1920);
		Scene.Build();
		Assert.Equal(1, Scene.Scaler.matchWidthOrHeight);
		Assert.Null(Scene.Scaler.GetComponent<UnityGame.Utility.Adjuster.CanvasAspectSetter>());
	}

	[Fact]
	public void DeathButtonControlStacksCopies()
	{
		Player.Start(RuntimePlatform.Android);
		Scene.Build();
		Engine.RunFrame();
		var copies = Object.FindObjectsOfType<UnityEngine.UI.Button>();
		var ys = new System.Collections.Generic.List<float>();
		foreach (var copy in copies)
		{
			if (copy.transform.parent == Scene.Death.transform)
			{
				Assert.NotSame(Scene.Death.button.gameObject, copy.gameObject);
				ys.Add(copy.GetComponent<RectTransform>().anchoredPosition.y);
			}
		}
		// Three copies sit under Death, 40 apart at 115, 155 and 195, while the button itself ends
		// with no parent at y 0.
		Assert.Equal(new float[] { 115, 155, 195 }, ys);
		Assert.Null(Scene.Death.button.transform.parent);
		Assert.Equal(0, Scene.Death.button.GetComponent<RectTransform>().anchoredPosition.y);
	}

	[Fact]
	public void BoxCollider2DExtension()
	{
		Player.Start(RuntimePlatform.Android);
		var coll = new GameObject("Collider").AddComponent<BoxCollider2D>();
		coll.size = new Vector2(2, 3);
		coll.SetSizeX(5);
		// Each single-axis setter keeps the other axis, and the vectors are compared as formatted
		// strings.
		Assert.Equal("(5.00, 3.00)", coll.size.ToString());
		coll.SetSizeY(7);
		Assert.Equal("(5.00, 7.00)", coll.size.ToString());
		coll.SetSize(1, 1);
		Assert.Equal("(1.00, 1.00)", coll.size.ToString());
		coll.offset = new Vector2(2, 3);
		coll.SetOffsetX(5);
		coll.SetOffsetY(7);
		Assert.Equal("(5.00, 7.00)", coll.offset.ToString());
		coll.SetOffset(1, 1);
		Assert.Equal("(1.00, 1.00)", coll.offset.ToString());
	}
}

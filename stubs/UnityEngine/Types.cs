// Stand-in for the Unity engine, not Unity itself: the value types, the player's screen, clock and
// log, and the few components the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}

	public struct Rect
	{
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor, WindowsEditor, LinuxEditor, IPhonePlayer, Android
	}

	public static class Application
	{
		/// <summary>
		/// Settable on the stand-in, so that the example and the tests can play a phone player.
		/// </summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		/// <summary>
		/// The whole screen after SetResolution; settable on the stand-in for a phone's insets.
		/// </summary>
		public static Rect safeArea { get; set; } = new Rect(0, 0, 1080, 1920);

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			safeArea = new Rect(0, 0, width, height);
		}
	}

	public static class Time
	{
		/// <summary>
		/// The stand-in's clock: Engine.RunFrame moves it on by one frame's time.
		/// </summary>
		public static float realtimeSinceStartup { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size { get; set; }
		public Vector2 offset { get; set; }
	}
}

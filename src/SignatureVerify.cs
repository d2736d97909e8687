/*
 * On Android, checks whether the first signing certificate of the installed package has an
 * accepted hash; on every other platform it reports true. It gets the package info through the
 * current activity's PackageManager and takes hashCode of the first signature. It stores that hash
 * in myHash, then compares it with two fixed values and after that with a per-channel table.
 */
using System.Collections.Generic;
using UnityEngine;

public class SignatureVerify
{
	private const int HASH_SIGN = -49852205;

	private const int HASH_DEBUG = 1765204456;

	/// <summary>
	/// Holds the last hash read by IsCorrect. It stays 0 until IsCorrect runs on Android and finds
	/// a signature.
	/// </summary>
	internal static int myHash = 0;

	private static Dictionary<string, int> hashesOfChannel = new Dictionary<string, int> {
	};

	public static bool IsCorrect(string channel = null)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject androidJavaObject2 = androidJavaObject.Call<AndroidJavaObject>("getPackageManager");
			string text = androidJavaObject.Call<string>("getPackageName");
			AndroidJavaObject androidJavaObject3 = androidJavaObject2.Call<AndroidJavaObject>("getPackageInfo", text, 64);
			AndroidJavaObject[] array = androidJavaObject3.Get<AndroidJavaObject[]>("signatures");
			if (array != null && array.Length > 0)
			{
				// The assignment records the hash in myHash even when the check later fails.
				int num2 = (myHash = array[0].Call<int>("hashCode"));
				Debug.Log("获得签名 " + num2);
				if (num2 == -49852205 || num2 == 1765204456)
				{
					return true;
				}
				// With no channel given, only the two fixed values are accepted.
				if (string.IsNullOrEmpty(channel))
				{
					return false;
				}
				// A channel missing from hashesOfChannel makes the check fail instead of throwing.
				if (hashesOfChannel.ContainsKey(channel) && num2 == hashesOfChannel[channel])
				{
					return true;
				}
			}
			else
			{
				Debug.Log("没有获得签名");
			}
			return false;
		}
		// Platforms other than Android are accepted without any check.
		return true;
	}
}

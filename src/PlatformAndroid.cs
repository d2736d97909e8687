/*
 * Bridges game calls to Java methods on the current Unity Android activity through JNI. The
 * constructor looks up the activity once, and only when running on Android; elsewhere the activity
 * field stays null. Each method that forwards a call checks that field first, so off Android the
 * calls do nothing and queries return fixed defaults: an empty string, 0, false, or "1" for the
 * scene index. The method names and argument order given to Call must match the Java side exactly,
 * because the Java method is resolved by name at runtime. Dictionary attributes are put into a
 * java.util.HashMap before being sent.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformAndroid : PlatformInterface
{
	/// <summary>
	/// Set only in the constructor and never reassigned. A null value means no Android activity is
	/// available, and it turns off every forwarding method below.
	/// </summary>
	private AndroidJavaObject m_curActivity;

	public PlatformAndroid()
	{
		// The JNI lookup runs only on Android; on any other platform m_curActivity is left null.
		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			m_curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}

	public void SetKeyEnable()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("SetKeyEnable");
		}
	}

	public void IsAdReady(string adName)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("isAdReady", adName);
		}
	}

	public void OpenAd(string adName)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openAd", adName);
		}
	}

	public void CloseAd(string adName)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("closeAd", adName);
		}
	}

	public void UseCDKey(string dhm)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("useCDKey", dhm);
		}
	}

	public int GetGiftCtrlFlagUse(int giftId)
	{
		if (m_curActivity != null)
		{
			// Without an activity this falls back to 0.
			return m_curActivity.Call<int>("getGiftCtrlFlagUse", giftId);
		}
		return 0;
	}

	public void OpenExitGame()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openExitGame");
		}
	}

	public string GetProjectId()
	{
		if (m_curActivity != null)
		{
			// The Java method called here is GetObjId, not GetProjectId, so the Java side must
			// expose that name.
			return m_curActivity.Call<string>("GetObjId");
		}
		return "";
	}

	public string GetGameList()
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<string>("GetGameList");
		}
		return "";
	}

	public string GetChannel()
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<string>("GetChannel");
		}
		return "";
	}

	public string GetSceneIndex()
	{
		if (m_curActivity != null)
		{
			// Unlike the other string getters, the fallback here is "1" rather than an empty
			// string.
			return m_curActivity.Call<string>("SceneIndex");
		}
		return "1";
	}

	public bool IsSupportExit()
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<bool>("isSupportExit");
		}
		return false;
	}

	public void OpenActivityPage()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openActivity");
		}
	}

	public void OpenActivityNotice()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openActivityNotice");
		}
	}

	public void OpenRank()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openRank");
		}
	}

	public void OpenUserAgreement()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openUserAgreement");
		}
	}

	/// <summary>
	/// All three OrderPay overloads call the same Java name, orderPay. JNI picks the Java overload
	/// from the number and types of the arguments passed: int, then int and String, then int, int
	/// and String.
	/// </summary>
	public void OrderPay(int payId)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("orderPay", payId);
		}
	}

	public void OrderPay(int payId, string userData)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("orderPay", payId, userData);
		}
	}

	public void OrderPay(int payId, int price, string userData)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("orderPay", payId, price, userData);
		}
	}

	public bool IsMoreGameBtn()
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<bool>("isMoreGameBtn");
		}
		return false;
	}

	public void OpenMoreGame()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("openMoreGame");
		}
	}

	public void TJCustomEvent(string eventId)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("TJCustomEvent", eventId);
		}
	}

	public void TJCustomEvent(string eventId, string label)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("TJCustomEvent", eventId, label);
		}
	}

	public void TJCustomEvent(string eventId, Dictionary<string, string> attributes)
	{
		// A null attributes dictionary drops the event entirely instead of sending it without
		// attributes.
		if (m_curActivity != null && attributes != null)
		{
			m_curActivity.Call("TJCustomEvent", eventId, dicToMap(attributes));
		}
	}

	/// <summary>
	/// Builds a java.util.HashMap with one put per dictionary entry. It returns null off Android or
	/// for a null dictionary. The source is a Dictionary, so keys never repeat.
	/// </summary>
	private static AndroidJavaObject dicToMap(Dictionary<string, string> dictionary)
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			return null;
		}
		if (dictionary == null)
		{
			return null;
		}
		AndroidJavaObject map = new AndroidJavaObject("java.util.HashMap");
		foreach (KeyValuePair<string, string> item in dictionary)
		{
			// put returns the key's previous value; it is read here as a string and ignored.
			map.Call<string>("put", item.Key, item.Value);
		}
		return map;
	}

	public void ShockPhone()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("ShockPhone");
		}
	}

	public void OnIconClicked(int id)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("OnIconClicked", id);
		}
	}

	public string GetIconURL(int id)
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<string>("GetIconURL", id);
		}
		return "";
	}

	public int GetIconCount()
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<int>("GetIconCount");
		}
		return 0;
	}

	public void ApplicationExit()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("ApplicationExit");
		}
	}

	public void StartLevel(string level)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("startLevel", level);
		}
	}

	public void FinishLevel(string level, string score)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("finishLevel", level, score);
		}
	}

	public void FailLevel(string level, string score)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("failLevel", level, score);
		}
	}

	public void FinishName(string name)
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("finishName", name);
		}
	}

	public void OpenFeedback()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("OpenFeedback");
		}
	}

	public void OpenAdYuanSheng(string adName, int width, int height, int x, int y)
	{
		if (m_curActivity != null)
		{
			// Sends the name, then width and height, then x and y, in that order; the Java method
			// must take them in the same order.
			m_curActivity.Call("openAdYuanSheng", adName, width, height, x, y);
		}
	}

	public bool IsAdBeOpenInLevel(string adName, int level)
	{
		if (m_curActivity != null)
		{
			return m_curActivity.Call<bool>("isAdBeOpenInLevel", adName, level);
		}
		return false;
	}

	public void OpenPrivacyPolicy()
	{
		if (m_curActivity != null)
		{
			m_curActivity.Call("OpenPrivacyPolicy");
		}
	}

	/// <summary>
	/// Always reports false on Android without asking Java.
	/// </summary>
	public bool IsAudit()
	{
		return false;
	}
}

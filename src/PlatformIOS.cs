/*
 * Implements the platform interface for iOS by forwarding most calls to static IOSManager methods.
 * Nothing is looked up at construction, so there is no null guard. Several members are empty or
 * return fixed values: channel "ios", icon count 0, an empty scene index and icon URL, and false
 * for the more-games button and exit support. C# overloads that share a name here map to
 * separately numbered IOSManager methods, such as OrderPay2 and OrderPay3. The dictionary form of
 * TJCustomEvent turns the attributes into a JSON-style string before passing them on.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformIOS : PlatformInterface
{
	public void SetKeyEnable()
	{
    }

    public void ApplicationExit()
    {
    }

    public void CloseAd(string adName)
	{
		IOSManager.CloseAd(adName);
	}

	/// <summary>
	/// Only the level goes to IOSManager; the score argument is not forwarded.
	/// </summary>
	public void FailLevel(string level, string score)
	{
		IOSManager.TJFailLevel(level);
	}

	/// <summary>
	/// As in FailLevel, only the level is passed on and score is not used.
	/// </summary>
	public void FinishLevel(string level, string score)
	{
		IOSManager.TJFinishLevel(level);
	}

	public void FinishName(string name)
	{
		Debug.Log("退出到合集主页");
		IOSManager.SetGameName(name);
	}

	public string GetChannel()
	{
		return "ios";
	}

	public int GetGiftCtrlFlagUse(int giftId)
	{
		return IOSManager.GetGiftCtrlFlagUse(giftId);
	}

	public int GetIconCount()
	{
		return 0;
	}

	public string GetIconURL(int id)
	{
		return "";
	}

	public string GetProjectId()
	{
		return IOSManager.getProjectid();
	}

	public string GetGameList()
	{
		return IOSManager.getGameList();
	}

	public string GetSceneIndex()
	{
		return "";
	}

	public bool IsAdBeOpenInLevel(string adName, int level)
	{
		return IOSManager.isAdBeOpenInLevel(adName, level);
	}

	public void IsAdReady(string adName)
	{
		IOSManager.IsAdReady(adName);
	}

	public bool IsMoreGameBtn()
	{
		return false;
	}

	public bool IsSupportExit()
	{
		return false;
	}

	public void OnIconClicked(int id)
	{
	}

	public void OpenActivityNotice()
	{
		IOSManager.OpenActivityNotice();
	}

	public void OpenActivityPage()
	{
		IOSManager.OpenActivityPage();
	}

	public void OpenAd(string adName)
	{
		IOSManager.OpenAd(adName);
	}

	public void OpenAdYuanSheng(string adName, int width, int height, int x, int y)
	{
		IOSManager.OpenYSBanner(adName, width, height, x, y);
	}

	public void OpenExitGame()
	{
    }

	public void OpenFeedback()
	{
		IOSManager.OpenFeedback();
	}

	public void OpenMoreGame()
	{
    }

	public void OpenRank()
	{
		IOSManager.OpenRank();
	}

	public void OpenUserAgreement()
	{
		IOSManager.OpenUserAgreement();
	}

	public void OrderPay(int payId)
	{
		IOSManager.OrderPay(payId);
    }

	public void OrderPay(int payId, string userData)
	{
		IOSManager.OrderPay2(payId, userData);
	}

	public void OrderPay(int payId, int price, string userData)
	{
		IOSManager.OrderPay3(payId, price, userData);
	}

	public void ShockPhone()
	{
		IOSManager.ShockPhone();
	}

	public void StartLevel(string level)
	{
		IOSManager.TJStartLevel(level);
    }

	public void TJCustomEvent(string eventId)
	{
		IOSManager.TJCustomEvent(eventId);
	}

	public void TJCustomEvent(string eventId, string label)
	{
		IOSManager.TJCustomEvent2(eventId, label);
    }

	/// <summary>
	/// A null dictionary sends nothing, just as the Android implementation skips it.
	/// </summary>
	public void TJCustomEvent(string eventId, Dictionary<string, string> attributes)
	{
		if (attributes == null)
		{
			return;
		}
		List<string> pairs = new List<string>();
		foreach (string key in attributes.Keys)
		{
			// Keys and values are placed inside quotes exactly as given. They must not contain
			// quotes or backslashes if the result is to parse as JSON.
			pairs.Add($"\"{key}\":\"{attributes[key]}\"");
		}
		// Example: entries a=1 and b=2 give {"a":"1","b":"2"}, and an empty dictionary gives {}.
		// Entry order follows the dictionary's enumeration order.
		string jsonMap = "{" + string.Join(",", pairs) + "}";
		Debug.Log("打点" + eventId + " <<<<<<<<-- " + jsonMap);
		IOSManager.TJCustomEvent3(eventId, jsonMap);
    }

	public void UseCDKey(string dhm)
	{
		IOSManager.UseCDKey(dhm);
	}

	public void OpenPrivacyPolicy()
	{
    }

	public bool IsAudit()
	{
		// Only here does the audit result come from native code; the Android implementation always
		// returns false.
		return IOSManager.GetAuditSwitch();
	}
}

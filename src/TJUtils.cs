/*
 * Static entry points for analytics events and level progress. Each call is forwarded to the
 * shared platform from PlatformUtils and skipped silently when none exists. Inputs are normalised
 * first: an empty label falls back to the one-argument event, a null map drops the event, and a
 * null score becomes an empty string.
 */
using System.Collections.Generic;
using UnityEngine;

public class TJUtils
{
    private static PlatformInterface platform
    {
        get
        {
            return PlatformUtils.platform;
        }
    }

    public static void TJCustomEvent(string eventId)
	{
		Debug.Log("TJManager: 打点" + eventId + " <<<<<<<< ");
        platform?.TJCustomEvent(eventId);
	}

	/// <summary>
	/// Example: TJCustomEvent("x", "") goes through the one-argument overload, so the event is
	/// logged and sent without a label.
	/// </summary>
	public static void TJCustomEvent(string eventId, string label)
	{
		if (string.IsNullOrEmpty(label))
		{
			TJCustomEvent(eventId);
		}
		else
		{
            platform?.TJCustomEvent(eventId, label);
        }
	}

	public static void TJCustomEvent(string eventId, Dictionary<string, string> map)
	{
		// Unlike the other event overloads, nothing is logged here, and a null map sends nothing.
		if (map != null)
		{
            platform?.TJCustomEvent(eventId, map);
        }
	}

	public static void StartLevel(string level)
	{
		Debug.Log("TJManager: 开始游戏 " + level);
        platform?.StartLevel(level);
	}

	/// <summary>
	/// A null score is turned into "" so that the log line and the platform call both get a
	/// non-null string.
	/// </summary>
	public static void FinishLevel(string level, string score = null)
	{
		if (score == null)
		{
			score = "";
		}
		Debug.Log("TJManager: 结束游戏 " + level + " - score : " + score);
        platform?.FinishLevel(level, score);
	}

	public static void FailLevel(string level, string score = null)
	{
		if (score == null)
		{
			score = "";
		}
		Debug.Log("TJManager: 失败游戏 " + level + " - score : " + score);
        platform?.FailLevel(level, score);
    }

	public static void FinishName(string name)
	{
		Debug.Log("TJManager: 退出到合集主页");
        platform?.FinishName(name);
    }
}

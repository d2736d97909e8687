/*
 * Holds the single platform implementation for the process and offers static wrappers that cope
 * with its absence. The platform property creates it on first read, choosing iOS or Android from
 * Application.platform. On any other platform it stays null and the check is repeated on every
 * access. The wrappers then do nothing or return null, false or 0.
 */
using UnityEngine;

public class PlatformUtils
{
    public const bool isPingCeVersion = false;

	/// <summary>
	/// Filled lazily by the platform getter; stays null outside iOS and Android.
	/// </summary>
	private static PlatformInterface _platform;

	public static PlatformInterface platform
	{
		get
		{
			if (_platform == null)
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					_platform = new PlatformIOS();
				}
				else if (Application.platform == RuntimePlatform.Android)
				{
					_platform = new PlatformAndroid();
				}
			}
			return _platform;
		}
	}

    public static void SetKeyEnable()
    {
        platform?.SetKeyEnable();
    }

	/// <summary>
	/// Returns null when there is no platform, while both implementations return non-null strings.
	/// </summary>
	public static string GetChannel()
	{
		if (platform == null)
		{
			return null;
		}
		return platform.GetChannel();
	}

	public static bool IsSupportExit()
	{
		if (platform == null)
		{
			return false;
		}
		return platform.IsSupportExit();
	}

	public static void OpenExitGame()
	{
		platform?.OpenExitGame();
	}

	public static void ApplicationExit()
	{
		platform?.ApplicationExit();
	}

	public static void ShockPhone()
	{
		platform?.ShockPhone();
	}

	public static void OnIconClicked(int id)
	{
		platform?.OnIconClicked(id);
	}

	/// <summary>
	/// As with GetChannel, the no-platform result is null rather than the empty string the
	/// implementations use.
	/// </summary>
	public static string GetIconURL(int id)
	{
		if (platform == null)
		{
			return null;
		}
		return platform.GetIconURL(id);
	}

	public static int GetIconCount()
	{
		if (platform == null)
		{
			return 0;
		}
		return platform.GetIconCount();
	}

    public static void OpenPrivacyPolicy()
    {
        platform?.OpenPrivacyPolicy();
    }

    public static bool IsAudit()
    {
        if (platform == null)
        {
            return false;
        }
        return platform.IsAudit();
    }
}

using System.Collections.Generic;

/// <summary>
/// What PlatformAndroid and PlatformIOS both offer; PlatformUtils.platform picks one by player.
/// </summary>
public interface PlatformInterface
{
	void SetKeyEnable();
	/// <summary>
	/// The answer arrives later as an AdCheckCallBack message to the ADManager object.
	/// </summary>
	void IsAdReady(string adName);
	void OpenAd(string adName);
	void CloseAd(string adName);
	/// <summary>
	/// Size and position in screen pixels, as AdTests' native ad shows.
	/// </summary>
	void OpenAdYuanSheng(string adName, int width, int height, int x, int y);
	/// <summary>
	/// True only when the platform allows this ad at this level.
	/// </summary>
	bool IsAdBeOpenInLevel(string adName, int level);
	void UseCDKey(string dhm);
	int GetGiftCtrlFlagUse(int giftId);
	void OpenExitGame();
	string GetProjectId();
	string GetGameList();
	string GetChannel();
	string GetSceneIndex();
	bool IsSupportExit();
	void OpenActivityPage();
	void OpenActivityNotice();
	void OpenRank();
	void OpenUserAgreement();
	void OrderPay(int payId);
	void OrderPay(int payId, string userData);
	void OrderPay(int payId, int price, string userData);
	bool IsMoreGameBtn();
	void OpenMoreGame();
	/// <summary>
	/// Analytics events; TJUtils drops a null map and sends an empty label without it.
	/// </summary>
	void TJCustomEvent(string eventId);
	void TJCustomEvent(string eventId, string label);
	void TJCustomEvent(string eventId, Dictionary<string, string> attributes);
	void ShockPhone();
	void OnIconClicked(int id);
	string GetIconURL(int id);
	int GetIconCount();
	void ApplicationExit();
	void StartLevel(string level);
	void FinishLevel(string level, string score);
	void FailLevel(string level, string score);
	void FinishName(string name);
	void OpenFeedback();
	void OpenPrivacyPolicy();
	bool IsAudit();
}

/*
 * Static entry points for ads, vibration, analytics, payments, redeem codes, activity pages and
 * review settings, grouped into regions. As written, each void method returns without doing
 * anything and each query returns a fixed value. Callers get no ads or payments and only default
 * answers.
 */
using UnityEngine;

#pragma warning disable 0626 // Disable warning, is a CCall

public class IOSManager
{
    //系统广告的打开方法
    public static void OpenAd(string adName)
    {
    }

    //原生广告的打开方法
    public static void OpenYSBanner(string adName, int width, int height, int x, int y)
    {
    }

    //广告关闭方法
    public static void CloseAd(string adName)
    {
    }

    public static void IsAdReady(string adName) {
    }

    /// <summary>
    /// Fixed false makes every ad and level pair read as not open.
    /// </summary>
    public static bool isAdBeOpenInLevel(string adName, int level)
    {
        return false;
    }

    public static void ShockPhone()
    {
    }

    #region 统计、支付等平台接口

    //统计事件
    public static void TJCustomEvent(string eventId)
    {
    }

    //统计事件
    public static void TJCustomEvent2(string eventId, string label)
    {
    }

    //统计事件
    public static void TJCustomEvent3(string eventId,string jsonMap)
    {
    }
    //关卡统计
    public static void TJStartLevel(string level)
    {
    }
    //关卡统计
    public static void TJFailLevel(string level)
    {
    }
    //关卡统计
    public static void TJFinishLevel(string level)
    {
    }
    //支付
    public static void OrderPay(int payId)
    {
    }
    /// <summary>
    /// OrderPay2 adds user data to the pay id and OrderPay3 adds a price as well; none of them uses
    /// its arguments.
    /// </summary>
    public static void OrderPay2(int payId, string userData)
    {
    }
    public static void OrderPay3(int payId, int price, string userData)
    {
    }
    //兑换码
    public static void UseCDKey(string dhm)
    {
    }
    //礼包判断
    public static int GetGiftCtrlFlagUse(int giftId)
    {
        // Every gift id gets 0.
        return 0;
    }
    //活动
    public static void OpenActivityPage()
    {
    }

    public static void OpenActivityNotice()
    {
    }

    public static void OpenRank()
    {
    }

    public static void OpenUserAgreement()
    {
    }

    public static void OpenFeedback()
    {
    }

    public static string getProjectid()
    {
        // The project id and the game list are both empty strings.
        return "";
    }

    public static string getGameList()
    {
        return "";
    }

    #endregion

    #region 审核用的接口

    //上传游戏名称
    public static void SetGameName(string name)
    {
    }

    //获取审核开关
    public static bool GetAuditSwitch()
    {
        // The review switch reads as off on every call.
        return false;
    }

    #endregion
}

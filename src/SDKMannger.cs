using Sdk;

/// <summary>
/// The game's side of the phone platform: rewarded video, banner and interstitial ads, payment and
/// the store rating page.
/// </summary>
public class SDKMannger : SingletonRenvilin<SDKMannger>
{
    /// <summary>
    /// Whether an ad that failed means "no video right now" (true) rather than "install to get the
    /// reward" (false).
    /// </summary>
    public static bool IsOpnVideoAD = true;

    /// <summary>Whether rewarded video ads are on: the platform's ads switch.</summary>
    public bool getIsOpenViodeAD()
    {
        return RewardedVideo.Enabled;
    }

    /// <summary>Whether banner and interstitial ads are on: the platform's switch for them.</summary>
    public bool getIsOpneForceAD()
    {
        return Ads.Enabled;
    }

    /// <summary>Shows a rewarded video; success runs when it was watched to the end, fail otherwise.</summary>
    public void onLookAdGetReward(SystemTools.VoidCallBack onSuccess, SystemTools.VoidCallBack onFail)
    {
        SystemTools.VoidCallBack call = RewardedVideo.Show() ? onSuccess : onFail;
        if (call != null)
        {
            call();
        }
    }

    public void onCreateBannerAD()
    {
        Ads.ShowBanner();
    }

    public void onCloseBannerAD()
    {
        Ads.HideBanner();
    }

    public void onInterstitialAd()
    {
        Ads.ShowInterstitial();
    }

    /// <summary>
    /// Buys goodsId. Channel -1 lets the player pick on the payment panel, which asks again with 0
    /// (WeChat) or 1 (Alipay); those go to billing, and its answer picks the callback.
    /// </summary>
    public void SetPayFunc(SystemTools.VoidCallBack onSuccess, SystemTools.VoidCallBack onFail, int goodsId, int channel)
    {
        if (channel == -1)
        {
            PayUIData data = new PayUIData();
            data.m_sucessfulcall = onSuccess;
            data.m_failcall = onFail;
            data.m_id = goodsId;
            BasePanelManager.CreatePanel<PayUIPanel>("PayUIPanel").PayUIInit(data);
            return;
        }
        SystemTools.VoidCallBack call = Billing.Purchase(goodsId, channel) ? onSuccess : onFail;
        if (call != null)
        {
            call();
        }
    }

    public void JumpJudgeFunc()
    {
        StoreRating.Open();
    }

    /// <summary>Asks the player to rate the game.</summary>
    public void CheckJumpJudge()
    {
        BasePanelManager.CreatePanel<PLPanel>("PLPanel");
    }

    public static void setDailyTaskReward(string info)
    {
        Analytics.Send("setDailyTaskReward", info);
    }
}

using UnityEngine;

/// <summary>
/// The game's wrapper over the CSJ ad network; the SDK lives on the Android side, reached through
/// AndroidGameManager.
/// </summary>
public class AD_CSJ {

    static AD_CSJ instance = null;

    public static AD_CSJ Instance()
    {
        if (instance == null)
        {
            instance = new AD_CSJ();
        }
        return instance;
    }

    // The Android activity creates and inits the SDK itself.
    public void create()
    {
    }

    public void init()
    {
    }

    public void loadAD_Reward()
    {
        GameAD.ReLoadADReward();
    }

    public void showRewardAd()
    {
        AndroidGameManager.showVideo();
    }

    public void ShowExpressBannerAd()
    {
        AndroidGameManager.showBanner();
    }

    public void destroyExpressBannerAD()
    {
        AndroidGameManager.closeBanner();
    }

    public void ShowNativeBannerAd()
    {
        AndroidGameManager.showInfoAd(1);
    }

    /// <summary>
    /// The video played is the one loaded with the last extra key ReLoadADReward registered.
    /// </summary>
    public static void AD_RewardLogic()
    {
        GameAD.ShowRewardAD_SuccessCallBack(Singleton<AD_To_Server_Manager>.Instance.getLastNoLook());
    }
}

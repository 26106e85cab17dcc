/*
 * Coordinates rewarded, banner and bottom ads. A rewarded ad may play only if the remaining count
 * is above zero and the Android bridge reports it is ready. Playback starts at once or after a
 * short coroutine wait. On success, the reward is chosen by the ad_type of the static rewardParam.
 * ShowRewardAD sets rewardParam, and both showADEvent and ShowRewardAD_SuccessCallBack read it, so
 * they need it to be set first. Load results reach gzEventListener once initEvent has registered
 * it. A failed load is retried until a cap is reached, and a successful load resets the failure
 * count.
 */
using UnityEngine;
using System.Collections;

public class GameAD : Singleton<GameAD>, GzEventInterface
{
    public static GzEventSystem eventSystem = new GzEventSystem();
    /// <summary>
    /// 广告加载数
    /// </summary>
    public static int loadRewardErrorCount = 0;
    /// <summary>
    /// 最大失败次数
    /// </summary>
    public const int MAX_LOAD_REWARD_ERROR_COUNT = 5;
    /// <summary>
    /// banner
    /// </summary>
    public static bool loadBannerOverShow = false;
    private float waitTime = 0.5f;
    #region is action
    /// <summary>
    /// 能够显示奖励广告
    /// </summary>
    /// <returns></returns>
    static bool CanShowRewardADOfCount()
    {
        return GameVarOtherData.Instance().getAD_Can_Shou_Count() > 0;
    }
    static bool CanShowRewardADOfPrepare() {
        return AndroidGameManager.canShowVideo();
    }
    /// <summary>
    /// The count is checked before readiness, so running out of ads is reported first even when the
    /// ad is also not ready.
    /// </summary>
    public static ReturnData CanShowRewardAD(bool showTips = true) {
        ReturnData _returnData = new ReturnData();
        if (!CanShowRewardADOfCount()) {
            Debug.LogError("CanShowRewardADOfCount()===" + CanShowRewardADOfCount());
            _returnData.setFAIL(ReturnDataConstant.FT_AD_COUNT_OUT);
        } else if (!CanShowRewardADOfPrepare()) {
            Debug.LogError("CanShowRewardADOfPrepare()===" + CanShowRewardADOfPrepare());
            _returnData.setFAIL(ReturnDataConstant.FT_AD_NOT_PREPARE);
        } else {
            _returnData.setSuccess();
        }

        // This check is separate from the one above, so a reload is requested whenever the ad is
        // not ready, including when the count check already failed.
        if (!CanShowRewardADOfPrepare())
        {
            ReLoadADReward();
            Debug.LogError("重新加载广告");
        }


        // A tip is shown only for a failed result. A success is only logged.
        if (showTips) {
            Debug.LogError("显示tips" + _returnData.getError_Code());
            if (!_returnData.isSuccess()) {
                Tips.ShowRD(_returnData);
            }
        }
        return _returnData;
    }

    #endregion

    #region action
    /// <summary>
    /// 奖励参数，类型：0金币，1小猫币，2双倍
    /// </summary>
    public static AD_Param rewardParam = null;

    /// <summary>
    /// With quick set, the ad plays right away. Otherwise it plays after waitTime (0.5 s) through a
    /// coroutine on the singleton instance. isSendToServerAdSuc is not read.
    /// </summary>
    public static void ShowRewardAD(AD_Param param, bool quick = false, bool isSendToServerAdSuc = true) {
        rewardParam = param;
        Debug.LogError("显示广告");

        if(quick) {
            Singleton<GameAD>.Instance.waitShowReward();
        } else {
            //防止退出的的时候发生了错误
            Singleton<GameAD>.Instance.startShowReward();
        }

    }
    /// <summary>
    /// 广告回调
    /// </summary>
    public static void ShowRewardAD_SuccessCallBack(AD_To_Server_Param item) {
        Debug.LogError("ShowRewardAD_SuccessCallBack 广告播放成功 播放原因" + rewardParam.ad_show_type);
        // isRecordCount becomes true only for ad_type 0 with coin_get_type CGT_BUY_ANIMAL, for
        // type 3 and for type 5. Its value is handed to addShowAdCount below.
        bool isRecordCount = false;
        // An ad_type outside 0 to 5 grants nothing, but the shared steps after the switch still
        // run.
        switch (rewardParam.ad_type) {
            case 1://小猫币
                CoinManager.Instance().addCatCoin(AD_Param.GetCatCoinParam(rewardParam.getParamOfInt(), rewardParam.coin_get_type), true);

                Singleton<GameServerData>.Instance.setAddCoinValueOfSetp2OfAD(item.key);
                break;
            case 0://金币
                if (rewardParam.coin_get_type == GameConstant.CGT_BUY_ANIMAL) {
                    isRecordCount = true;
                }

                CoinManager.Instance().addGoldCoin(rewardParam.getParamOfString(), true, true);

                
                Singleton<GameServerData>.Instance.setAddCoinValueOfSetp2OfAD(item.key);
                break;
            case 2://双倍
                Singleton<GameServerData>.Instance.setAddDoubleLvOfSetp2OfAD(item.key);
                break;
            case 3://出售动物
                CoinManager.Instance().addGoldCoin(rewardParam.getParamOfString(), true, true);
                GzEventManager.Instance().triggerTaskEvent(GzEventParam.GetTaskParam(9, 0));
                isRecordCount = true;
                break;
            case 4: //摇一摇金币
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_SHAKE, null);
                Singleton<GameServerData>.Instance.setShakeActionOfAD(item.key);
                break;
            case 5: //离线奖励
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_ACCELERATE, null);
                isRecordCount = true;
                break;
        }
        
        //计算次数,非首页与开宝箱没有次数限制
        UIManager.Instance().closeUIOfAD();
        // Every successful play closes the ad UI, records the ad count, fires the reward-ad task
        // event and the play-over event, and reports ad_show_type.
        GameVarOtherData.Instance().addShowAdCount(isRecordCount);
        //触发任务
        GzEventManager.Instance().triggerTaskEvent(GzEventParam.GetTaskParam(GameTaskConstant.TTS_REWARD_AD, 0));
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER, null);
        GzTK.EventOfAD_RewardOver(rewardParam.ad_show_type);
    }
    #endregion
    #region ad
    /// <summary>
    /// 显示横幅广告
    /// </summary>
    public static void ShowBannerAD() {
        StringBuffer _sb = new StringBuffer();
        _sb.append("准备显示Banner");
        // IsBannerADLoadOver always returns true, so this branch is the one taken.
        if (IsBannerADLoadOver()) {
            _sb.append("加载好 准备显示");
            AD_CSJ.Instance().ShowExpressBannerAd();
        } else {

            // Logic_BannerLoadOver reads this flag to show the banner once loading completes.
            // Nothing in this class clears it after the banner is shown.
            loadBannerOverShow = true;
            _sb.append("未加载好，准备加载");
            
        }

    }
    public static bool IsBannerADLoadOver()
    {
        return true;
    }
    public static void destroyBannerAD()
    {
        AD_CSJ.Instance().destroyExpressBannerAD();
    }
    public static void ShowBottomAD()
    {
        AndroidGameManager.showBanner();
    }
    public static void CloseBottomAD()
    {
        AndroidGameManager.closeBanner();
    }

    /// <summary>
    /// gzEventListener receives events only after this registration. Event 7011 is registered, but
    /// its case does nothing.
    /// </summary>
    public void initEvent()
    {
        eventSystem.addEvent(GzEventConstant.E_AD_REWARD_LOAD_OVER, this);
        eventSystem.addEvent(GzEventConstant.E_AD_BANNER_LOAD_OVER, this);
        eventSystem.addEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER, this);
        eventSystem.addEvent(7011, this);
        eventSystem.addEvent(GzEventConstant.E_AD_REWARD_LOAD_ERROR, this);
    }

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        switch (key)
        {
            case GzEventConstant.E_AD_BANNER_LOAD_OVER://加载Banner完成事件
                Logic_BannerLoadOver(eventParam);
                break;
            case 7011://开始加载Banner失败事件
                break;
            case GzEventConstant.E_AD_REWARD_LOAD_OVER://开始加载奖励完成事件
                Load_RewardOver(eventParam);
                break;
            case GzEventConstant.E_AD_REWARD_PLAY_OVER:
                AD_RewardPlayOver(eventParam);
                break;
            case GzEventConstant.E_AD_REWARD_LOAD_ERROR://开始加载奖励失败事件
                Load_RewardPlayError(eventParam);
                break;
        }
    }

    /// <summary>
    /// 加载横幅完成 
    /// </summary>
    public static void Logic_BannerLoadOver(GzEventParam eventParam = null){//处理banner加载完成的事件
        Debug.LogError("加载Banner完成");
        if (loadBannerOverShow) {
            Debug.LogError("加载Banner完成 并进行显示");
            ShowBannerAD();
        }
    }
    public static void AD_RewardPlayOver(GzEventParam eventParam = null) {
        AD_CSJ.Instance().loadAD_Reward();
    }
    /// <summary>
    /// With a cap of 5, failures 1 to 4 each start another load. The fifth and later failures start
    /// no further loads. Only Load_RewardOver sets the count back to 0.
    /// </summary>
    public static void Load_RewardPlayError(GzEventParam eventParam) {
        loadRewardErrorCount++;
        Debug.LogError("加载奖励视频失败 次数" + loadRewardErrorCount);
        if (loadRewardErrorCount >= MAX_LOAD_REWARD_ERROR_COUNT) {
            //显示广告错误
        } else {
            Debug.LogError("再次加载奖励视频");
            AD_CSJ.Instance().loadAD_Reward();
        }
    }
    public static void Load_RewardOver(GzEventParam eventParam) {
        loadRewardErrorCount = 0;
        Debug.LogError("奖励视频 加载完成");
       
    }

    public static void LoadReward() {
        AD_CSJ.Instance().loadAD_Reward();
    }

    public void waitShowReward()
    {
        Debug.LogError("waitShowReward");
        Debug.LogError("准备播放广告");
        AD_CSJ.Instance().showRewardAd();
        showADEvent();
    }
    
    private void showADEvent() { //向TK报告
        GzTK.EventOfAD_RewardClickShow(rewardParam.ad_show_type, rewardParam.isMistake);
    }

    /// <summary>
    /// StartCoroutine runs on this MonoBehaviour, so the GameObject must stay active for the
    /// delayed play to happen.
    /// </summary>
    public void startShowReward()
    {
        StartCoroutine(showRewardLogic());
    }
    System.Collections.IEnumerator showRewardLogic()
    {
        yield return new WaitForSeconds(waitTime);
        waitShowReward();
    }

    /// <summary>
    /// Each call creates a new parameter key, registers it with AD_To_Server_Manager and passes it
    /// to the Java video initialisation together with the logged-in user id.
    /// </summary>
    public static void ReLoadADReward() {
        AD_To_Server_Param _param = Singleton<GameServerData>.Instance.getNewADExtraParam();
        Singleton<AD_To_Server_Manager>.Instance.addInit(_param);
        AndroidGameManager.initAdLogic(Singleton<GameServerData>.Instance.gsLoginData.userId,_param.key);
    }

    #endregion

}

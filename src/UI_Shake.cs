/*
 * Shake-for-a-prize panel. Tapping the free shake either plays the GzGif animation directly or
 * first shows a reward ad when the current shake requires one. The ad-finished event then starts
 * the same animation. The cat shake needs enough cat coins. When the animation ends, playOverLogic
 * pays the reward, records it, shows the reward pop-up and resets the panel. curSelectShakeType
 * chooses which reward path runs.
 */
using UnityEngine;

public class UI_Shake : MonoBehaviour,ABS_UI,GzEventInterface{


    public GameObject btn_back;
    public GameObject btn_default_shake;
    public GameObject btn_cat_shake;

    public UILabel lbl_nextTime;
    public UILabel lbl_last_count;

    public GzGif shakeAni;
    public GameObject subUI;

    public const int  SHAKE_TYPE_DEFAULT = 1;
    public const int SHAKE_TYPE_CAT = 2;


    /// <summary>
    /// Starts as the cat type. Each shake path sets its type again before the animation begins.
    /// </summary>
    public int curSelectShakeType = SHAKE_TYPE_CAT;

    public GameObject ui_reward;

    public UISprite spr_reward_icon;
    public GameObject btn_reward_ok;
    public UILabel lbl_reward_txt;
    public void setCurSelectShakeType(int value) {
        curSelectShakeType = value;
    }

    /// <summary>
    /// adEvent is created in init, so init must run before the first openUI.
    /// </summary>
    public void openUI() {
        adEvent.clearFail();
        resetUI();
        gameObject.SetActive(true);

        GameAD.ShowBottomAD();
    }

    public void closeUI() {

        gameObject.SetActive(false);
        GameAD.CloseBottomAD();
    }

    private GzAdEventSta adEvent;
    public void init() {
        adEvent = new GzAdEventSta(GetType().ToString());
        UIEventListener.Get(btn_back).onClick = btn_backLogic;
        UIEventListener.Get(btn_cat_shake).onClick = btn_catLogic;
        UIEventListener.Get(btn_default_shake).onClick = btn_defaultLogic;
        UIEventListener.Get(btn_reward_ok).onClick = btn_reward_ok_logic;

        // The animation signals its end only through this event, so these registrations are what
        // let a shake finish.
        eventSystem.addEvent(GzEventConstant.E_LOGIC_SHAKE_ANI_OVER, this);
        eventSystem.addEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_SHAKE, this);
    }

    public void refresh() {
        GameShakeDictItem gsdi = GameVarOtherData.Instance().getCurShakeItem();

        string str;
        // A null current shake item means the day's shakes are used up. Otherwise the label asks
        // for an ad or shows the free shakes left.
        if(gsdi == null){
            str = "今天摇奖次数已用完,明天再试";
        }else{
            if(gsdi.lookAD){
                str = "看视频继续抽奖";
            }else{
                str = "剩余免费抽奖" + GameVarOtherData.Instance().getSurplusShakeCount() + "次";
            }            
        }

        lbl_last_count.text = str;


        refreshSurplusTime();
    }
    public void refreshSurplusTime() {
        lbl_nextTime.text = TimeTools.getSurplusTimeToNextDayOfShow();
    }

    public void btn_backLogic(GameObject obj) {
        UIManager.Instance().closeUI(this, true, true);
    }

    public void btn_catLogic(GameObject obj) {
        Singleton<GameServerData>.Instance.setShakeAction(SHAKE_TYPE_CAT);
        // Only checks the balance here. The coins are deducted later in playOverLogic, after the
        // animation.
        if (CoinManager.Instance().hasCatCoin(getCatCoinValue())) {

            setCurSelectShakeType(SHAKE_TYPE_CAT);
            beginAni();
        } else {
            Tips.ShowTips("猫币不足");
        }

    }

    public void btn_defaultLogic(GameObject obj) {
        Singleton<GameServerData>.Instance.setShakeAction(SHAKE_TYPE_DEFAULT);

        StringBuffer sb = new StringBuffer();
        sb.append("点击普通摇一摇");
        sb.append(GameVarOtherData.Instance().curShakeCount + " : " + GameConfig.GetMaxShakeCount());
        if(GameVarOtherData.Instance().canShake()){//次数满足
            sb.append("次数满足条件 ,可以摇");

            // The ad path does not start the animation here. It starts in adOver after the
            // ad-finished event.
            if(GameVarOtherData.Instance().IsCurShakeAD()){//需要看广告
                adEvent.setClickAdVideo();
                sb.append("当前需要看广告");
                //得到得到能否播放信息
                ReturnData backData = GameAD.CanShowRewardAD(true);
                if (backData.isSuccess()) {
                    sb.append("广告准备好了");
                    GameAD.ShowRewardAD(AD_Param.GetShakeParam(), true);
                } else {
                    adEvent.setIsFail(backData);
                }
            }else{
                sb.append("当前不要看广告");
                setCurSelectShakeType(SHAKE_TYPE_DEFAULT);
                beginAni();
            }
            ABS_SYRODOR_TK.TKEvent("TK_CLICK_SHAKE");
        }else{
            Tips.ShowTips("免费次数已用尽,请等待刷新");
        }
        Debug.LogError(sb.getMessage());

    }

    
    public int getCatCoinValue() {
        return GameConfig.GetCatShakeValue();
    }

    public void showBtn() {
        subUI.gameObject.SetActive(true);
    }

    public void hideBtn() {
        subUI.gameObject.SetActive(false);
    }



    public void playOverLogic() {
        // The free shake pays the current shake item's reward and advances the shake count. The
        // cat shake deducts coins and draws a random reward without touching the count.
        if (curSelectShakeType == SHAKE_TYPE_DEFAULT) {

            RewardItem ri = GameVarOtherData.Instance().getCurShakeItem().getCurRewardItem();
            Singleton<GameLogic>.Instance.GetRewardOfNoDouble(ri, GameConstant.CGT_SHAKE);

            GameVarOtherData.Instance().addShakeCount();

            Singleton<GameServerData>.Instance.setShakeOver(ri);
            showReward(ri);
        } else {
            CoinManager.Instance().subCatCoin(GameConstant.CONSUME_SHAKE, getCatCoinValue(), false);
            RewardItem ri = GameShakeDictSystem.Instance().getRandomReward();
            Singleton<GameLogic>.Instance.GetRewardOfNoDouble(ri, GameConstant.CGT_SHAKE);
            Singleton<GameServerData>.Instance.setShakeOver(ri);
            showReward(ri);

        }

        // Rewinds the animation and refreshes the labels. Buttons come back while the reward
        // pop-up stays open until its OK is pressed.
        resetUI();

    }

    public GzEventSystem eventSystem = new GzEventSystem();
    public void gzEventListener(int key,GzEventParam eventParam = null) {

        switch(key){
            case GzEventConstant.E_LOGIC_SHAKE_ANI_OVER:
                playOverLogic();
                break;
            case GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_SHAKE:
                adOver();
                break;
        }
    }
    public void adOver() {
        Debug.LogError("广告播放完");
        // Forces the free type so playOverLogic pays the free-shake reward and advances the count.
        setCurSelectShakeType(SHAKE_TYPE_DEFAULT);
        beginAni();
    }

    public void beginAni() {
        // Buttons are hidden during the animation so a second shake can't start before this one
        // pays out.
        shakeAni.beginRun();
        hideBtn();
    }

    public void Update() {
        // Redrawn every frame so the countdown to the next day stays current.
        refreshSurplusTime();
    }


    public void resetUI() {
        shakeAni.ResetAni();
        refresh();
        showBtn();

    }

    public void  showReward(RewardItem ri) {
        spr_reward_icon.spriteName = ri.getRewardIcon();
        // Resizes the sprite to the icon's native size, since icons differ in size.
        spr_reward_icon.MakePixelPerfect();
        lbl_reward_txt.text = ri.getRewardOfShowAndCoinName();
        ui_reward.SetActive(true);
    }

    public void hideReward() {
        ui_reward.gameObject.SetActive(false);
    }

    public void btn_reward_ok_logic(GameObject go) {
        hideReward();
    }

    public void reShow() {
    }
}

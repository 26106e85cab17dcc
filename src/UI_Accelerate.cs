/*
 * Runs a panel that speeds up game time in one of two ways: spending cat coins or watching a
 * rewarded ad. init must run before openUI, because it creates the ad tracker, wires the three
 * buttons, registers for the ad-finished event and fills the labels from GameConfig. The coin path
 * applies the time and charges right away. The ad path only requests the ad; the time is applied
 * later, in gzEventListener, when the ad-finished event arrives.
 */
using UnityEngine;

public class UI_Accelerate : MonoBehaviour ,ABS_UI , ABS_AD_UI,GzEventInterface
{
    //快速完成
    public GameObject btn_default;

    //广告完成
    public  GameObject btn_ad;

    public  GameObject btn_close;

    private GzAdEventSta adEvent;

    public UILabel lbl_ad_acc_time;
    public UILabel lbl_cat_acc_time;
    public UILabel lbl_cat_acc_value;

    GzEventSystem eventSystem = new GzEventSystem();

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        // openUI calls adEvent.clearFail, so opening the panel before init would dereference a
        // null tracker.
        adEvent = new GzAdEventSta(GetType().ToString());
        //注册事件
        UIEventListener.Get(btn_default).onClick = btn_Logic_Default;
        UIEventListener.Get(btn_ad).onClick = btn_Logic_AD;
        UIEventListener.Get(btn_close).onClick = btn_CloseLogic;
        // Without this registration a finished ad would grant nothing, since accelerateLogicOfAD
        // never applies time itself.
        eventSystem.addEvent(GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_ACCELERATE, this);
        //设置文本
        lbl_ad_acc_time.text = "加速" + GameConfig.GetAccelerateTimeOfAD() + "秒";
        lbl_cat_acc_time.text = "加速" + GameConfig.GetAccelerateTimeOfCat() + "秒";
        lbl_cat_acc_value.text = GameConfig.GetAccelerateOfCatCoin().ToString();
    }

    public void btn_CloseLogic(GameObject go)
    {
        UIManager.Instance().closeUI(this, true, true);
    }
    public void btn_Logic_Default(GameObject go)
    {
        Debug.LogError("普通加速");
        accelerateLogicOfDefault();
    }

    public void btn_Logic_AD(GameObject go) {
        Debug.LogError("广告加速");
        accelerateLogicOfAD();
    }

    public void accelerateLogicOfAD() {
        adEvent.setClickAdVideo();
        // When the check fails, the returned result is handed to the tracker as the failure reason
        // and no ad is shown.
        ReturnData canShowAD = GameAD.CanShowRewardAD(true);

        if (canShowAD.isSuccess())
        {
            // No acceleration happens here; it is applied only when the ad-finished event reaches
            // gzEventListener.
            GameAD.ShowRewardAD(AD_Param.GetAccelerateParam(), false);
        }
        else
        {
            adEvent.setIsFail(canShowAD);
        }
    }


    public void accelerateLogicOfDefault() {
        int value = getDefaultAccelerateCatCoin();
        // With too few coins nothing is applied or charged, and only a tip is shown.
        if (CoinManager.Instance().hasCatCoin(value))
        {
            // Time is applied before the coins are deducted and the panel closed, and all three
            // happen only after the balance check passes.
            accelerateLogic(GameConfig.GetAccelerateTimeOfCat());
            CoinManager.Instance().subCatCoin(GameConstant.CONSUME_ACCELERATE, value, true);
            UIManager.Instance().closeUI(this, true, true);
        }
        else {
            Tips.ShowTips("猫币不足，无法加速", 0);
        }
    }

    private void accelerateLogic(int time) {
        Debug.LogError("设置加速时间");
        Singleton<GameTime>.Instance.setAccelerate(time);
    }

    public int getDefaultAccelerateCatCoin() {
        return GameConfig.GetAccelerateOfCatCoin();
    }
    void show() {
        gameObject.SetActive(true);
    }
    public void openUI() {
        show();
        adEvent.clearFail();
    }
    public void closeUI() {
        gameObject.SetActive(false);
    }

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        // Any other event key is ignored, and this handler leaves the panel open.
        if (key == GzEventConstant.E_AD_REWARD_PLAY_OVER_OF_ACCELERATE)
        {
            accelerateLogic(GameConfig.GetAccelerateTimeOfAD());
        }
    }

    public void reShow()
    {
        
    }

    public void adOver()
    {
        UIManager.Instance().closeUI(null, true, true);
    }
}

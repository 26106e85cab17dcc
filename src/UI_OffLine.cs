/*
 * Offline-earnings panel. When E_LOGIC_OFF_LINE fires, the offline gold is credited at once and
 * the panel opens, showing that amount and the remaining ad count. The get button plays a reward
 * ad for the ad-based offline amount, and failures are recorded through adEvent. init must run
 * before openUI or a click, since adEvent is created there.
 */
using UnityEngine;

public class UI_OffLine : MonoBehaviour,ABS_UI,GzEventInterface,ABS_AD_UI {

    public GameObject btn_close;
    public GameObject btn_get;
    public UILabel lbl_off_line_get_value;
    
    public UILabel lbl_ad_count;


    private GzAdEventSta adEvent;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void openUI() {
        refresh();

        gameObject.SetActive(true);
        ABS_SYRODOR_TK.TKEvent("TK_SHOW_OFF_LINE");
        // Failure state is cleared on each opening so each visit starts fresh.
        adEvent.clearFail();
        
    }

    public void closeUI() {
        gameObject.SetActive(false);
    }

    public void init() {
        UIEventListener.Get(btn_close).onClick = btn_LogicClose;
        UIEventListener.Get(btn_get).onClick = btn_LogicGet;

        eventSystem.addEvent(GzEventConstant.E_LOGIC_OFF_LINE, this);
        adEvent = new GzAdEventSta(GetType().ToString());
    }

    public void btn_LogicClose(GameObject go) {
        UIManager.Instance().closeUI(this, true, true);
    }

    public void btn_LogicGet(GameObject go) {
        // The click is recorded before checking whether an ad is available, so failed attempts are
        // counted too.
        adEvent.setClickAdVideo();



        ReturnData backData = GameAD.CanShowRewardAD(true);
        if (backData.isSuccess()) {
            // The ad reward uses the ad-based offline value, which can differ from the amount
            // credited at once in event_offLineLogic.
            AD_Param ap = AD_Param.GetOffLineCoinParam(GameVarOtherData.Instance().getOffLineGoldCoinOfAD());
            GameAD.ShowRewardAD(ap, false);
        } else {
            adEvent.setIsFail(backData);
        }
    }

    public void refresh() {
        lbl_off_line_get_value.text = GameVarOtherData.Instance().getOffLineGoldCoin().getShowString();
        lbl_ad_count.text = GameVarOtherData.Instance().getAD_Can_Shou_Count() + "";
    }


    private GzEventSystem eventSystem = new GzEventSystem();

    public void gzEventListener(int key,GzEventParam eventParam = null) {
        switch(key){
            case GzEventConstant.E_LOGIC_OFF_LINE:
                event_offLineLogic();
                break;
        }
    }

    public void event_offLineLogic() {
        // The base offline gold is credited before the panel opens, so closing without watching an
        // ad keeps it.
        CoinManager.Instance().addGoldCoin(GameVarOtherData.Instance().getOffLineGoldCoin(), true,true);
        Debug.LogError("触发离线" + CoinManager.Instance().gold_coin);
        UIManager.Instance().openUI(this, true);
    }

    public void reShow() {

    }

    /// <summary>
    /// Closes through UIManager with a null target once the ad finishes.
    /// </summary>
    public void adOver() {
        UIManager.Instance().closeUI(null, true, true);
    }
}

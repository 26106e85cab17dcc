/*
 * Drives the main-screen button bar. init wires each button to a handler, most of which open a
 * panel through UIManager, and registers for four events. Events arriving through gzEventListener
 * redraw the buy button, the accelerate timer or the task red dot. The buy area has three states:
 * sell mode, buy with the currently selected animal's price, or a button that grants gold through
 * GameLogic when gold is short. is_sell gates which of these refreshMainBtn may show.
 */
using UnityEngine;

public class UI_MainBtnGroup : MonoBehaviour,GzEventInterface {

    public UISprite btn_buy;
    public GameObject btn_sell;
    public GameObject btn_shop;
    public UISprite btn_accelerate;
    public GameObject btn_task;
    public GameObject btn_work;
    public GameObject btn_map;
    public GameObject btn_shake;

    public UILabel lbl_buy_coin_value;
    public UISprite spr_buy_coin_type;
    public LvNum lvNum;
    public UISprite spr_buy_ani_icon;
    public UILabel lbl_accelerate_time;
    public GameObject task_red;
    public UILabel lbl_sell_value;

    public UISprite btn_ad_get_gold;
    public UILabel lbl_get_gold_value;

    public const int ST_BUY = 0;
    public const int ST_SELL = 1;


    /// <summary>
    /// Holds one of ST_BUY or ST_SELL. Nothing in this class reads it.
    /// </summary>
    public int showType;//0买动物 1卖动物
    public bool is_sell;

    /// <summary>
    /// Entering sell mode hides both buy variants. Leaving it hides the sell button and lets
    /// refreshMainBtn choose between buy and gold-grant.
    /// </summary>
    public void setSell(bool yn = true) {
        is_sell = yn;
        if(yn){
            btn_sell.gameObject.SetActive(true);
            btn_buy.gameObject.SetActive(false);
            btn_ad_get_gold.gameObject.SetActive(false);
        }else{
            btn_sell.gameObject.SetActive(false);
            refreshMainBtn();
        }
    }

    public bool isSell() {
        return is_sell;
    }

    /// <summary>
    /// Registrations made in init go through this instance. They take effect only after init runs
    /// from Start.
    /// </summary>
    public GzEventSystem eventSystem = new GzEventSystem();

	void Start () {
        init();
	}
	
	void Update () {
	    
	}
    public void init(){
        UIEventListener.Get(btn_buy.gameObject).onClick = btn_buyLogic;
        UIEventListener.Get(btn_ad_get_gold.gameObject).onClick = btn_adGetLogic;
        UIEventListener.Get(btn_shop).onClick = btn_shopLogic;
        UIEventListener.Get(btn_accelerate.gameObject).onClick = btn_accelerateLogic;
        UIEventListener.Get(btn_task).onClick = btn_taskLogic;
        UIEventListener.Get(btn_work).onClick = btn_workLogic;
        UIEventListener.Get(btn_map).onClick = btn_mapLogic;
        UIEventListener.Get(btn_shake).onClick = btn_shakeLogic;

        eventSystem.addEvent(GzEventConstant.E_LOGIC_ADD_GOLD, this);
        eventSystem.addEvent(GzEventConstant.E_REFRESH_MAIN_BUY_BTN, this);//刷新主UI
        eventSystem.addEvent(GzEventConstant.E_REFRESH_ACCELERATE_TIME, this);//刷新加速UI
        eventSystem.addEvent(GzEventConstant.E_REFRESH_RED, this);//刷新红点
        
    }
    
    /// <summary>
    /// The default animal and the purchase itself are handled entirely by ShopManager.
    /// </summary>
    public void btn_buyLogic(GameObject go){


        ReturnData backData = Singleton<ShopManager>.Instance.getDefaultAnimal();
        Singleton<ShopManager>.Instance.buyLogicOfReturnData(backData);
    }


    /// <summary>
    /// Grants the gold amount that the gold button's label shows. The reward is tagged as a
    /// buy-animal source.
    /// </summary>
    public void btn_adGetLogic(GameObject go) {

        string value = GameLogic.GetADGetGoldValue();
        RewardItem ri = new RewardItem();
        ri.rewardType = GameConstant.BUY_TYPE_GOLD_COIN;
        ri.rewardValue = value;
        Singleton<GameLogic>.Instance.GetReward(ri, GameConstant.CGT_BUY_ANIMAL, true, null);
    }


    public void btn_shopLogic(GameObject go){
        UIManager.Instance().openUI(UIManager.Instance().ui_Shop,true);
    }

    /// <summary>
    /// The accelerate panel opens only while no acceleration time remains. Clicks during an active
    /// boost do nothing.
    /// </summary>
    public void btn_accelerateLogic(GameObject go) {
        if (GameLocalData.Instance().accelerateTime <= 0) {
            UIManager.Instance().openUI(UIManager.Instance().ui_accelerate, true);
            ABS_SYRODOR_TK.TKEvent("TK_CLICK_ACCELERATE");
        }
    }


    public void btn_taskLogic(GameObject go) {
        UIManager.Instance().openUI(UIManager.Instance().ui_task, true);
    }

    public void btn_workLogic(GameObject go) {

        UIManager.Instance().openUI(UIManager.Instance().ui_work, true);
    }

    public void btn_shakeLogic(GameObject go) {
        UIManager.Instance().openUI(UIManager.Instance().ui_shake, true);
    }
    public void btn_mapLogic(GameObject go){
        UIManager.Instance().openUI(UIManager.Instance().ui_map, true);
    }
    /// <summary>
    /// Keys without a case are ignored. E_LOGIC_ADD_GOLD is routed through addGoldLogic, which
    /// redraws only while the gold-grant button is shown.
    /// </summary>
    public void gzEventListener(int key,GzEventParam eventParam = null) {
        switch(key){
            case GzEventConstant.E_REFRESH_MAIN_BUY_BTN:
                refreshMainBtn();
                return;
            case GzEventConstant.E_REFRESH_ACCELERATE_TIME:
               refreshAccelerateTime();
                return;
            case GzEventConstant.E_REFRESH_RED:
                refreshRedPoint(eventParam);
                return ;
            case GzEventConstant.E_LOGIC_ADD_GOLD:
                addGoldLogic();
                return;

        }
    }

    //刷新购买按钮
    public void refreshMainBtn() {

        // Sell mode keeps both buy variants hidden; leaving it runs this again.
        if (is_sell) {
            return;
        }

        // Animals payable in gold show a gold price when the player can afford it. Otherwise the
        // gold-grant button replaces the buy button. Animals not payable in gold always show the
        // cat-coin price.
        if (AnimalVarSystem.Instance().getCurSelectAnimal().canBuyOfGoldCoin()) {//可以用金币购买
            if (isCurAnimalGoldEnough()) {//金币多
                spr_buy_coin_type.spriteName = "gold_coin";
                lbl_buy_coin_value.text = AnimalVarSystem.Instance().getCurSelectAnimalBuyGoldCoin().getShowString();
                btn_buy.gameObject.SetActive(true);
                btn_ad_get_gold.gameObject.SetActive(false);
            } else {
                btn_buy.gameObject.SetActive(false);
                btn_ad_get_gold.gameObject.SetActive(true);
                lbl_get_gold_value.text = GameLogic.GetADGetGoldValue().getShowString();
            }
        } else {
            spr_buy_coin_type.spriteName = "cat_coin";
            lbl_buy_coin_value.text = AnimalVarSystem.Instance().getCurSelectAnimalBuyCatCoin() + "";
            btn_buy.gameObject.SetActive(true);
            btn_ad_get_gold.gameObject.SetActive(false);
        }
        
        // The icon and level badge follow the selected animal in every non-sell state.
        spr_buy_ani_icon.spriteName = AnimalVarSystem.Instance().getCurSelectAnimal().getDictItem().getSpriteName();

        lvNum.setValue(AnimalVarSystem.Instance().getCurSelectAnimal().getDictItem().lv);
    }
    /// <summary>
    /// Looks up the animal by the ID selected in ColumnManager and compares its current gold price
    /// with the player's gold. The other branches use AnimalVarSystem's selection, so both sources
    /// are expected to agree.
    /// </summary>
    public bool isCurAnimalGoldEnough() {
        AnimalVarItem animal = AnimalVarSystem.Instance().getAnimalOfID(ColumnManager.Instance().getCurSelectAnimalID());
        Debug.LogError("当前所选动物是" + animal.getMessage());
        return CoinManager.Instance().hasGoldCoin(animal.getCurBuyGameCoin());
    }
    public void refreshAll() {
        refreshMainBtn();
    }
    //刷新加速时间
    public void refreshAccelerateTime() {
        // A positive value shows the remaining seconds and the active button sprite. Zero or a
        // negative value hides the label and restores the idle sprite.
        int time = GameLocalData.Instance().accelerateTime;
          if (time > 0) {
             lbl_accelerate_time.text = GameLocalData.Instance().accelerateTime + "";
             lbl_accelerate_time.gameObject.SetActive(true);
             btn_accelerate.spriteName = "btn_accelerate_ing";

          } else {
              lbl_accelerate_time.text = string.Empty;
              lbl_accelerate_time.gameObject.SetActive(false);
              btn_accelerate.spriteName = "btn_accelerate";
          }


    }

    public void showTaskRed(bool yn = true) {
        task_red.SetActive(yn);
    }
    public void refreshRedPoint(GzEventParam param) {

        // The event parameter is not used. The red dot depends only on whether any task is
        // complete.
        if (GameTaskVarManager.Instance().hasCompleteTask()) {
            task_red.gameObject.SetActive(true);
        } else {
            task_red.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Gaining gold matters only while the gold-grant button is visible, since the player may now
    /// afford the animal and the buy button should return.
    /// </summary>
    public void addGoldLogic() {
        if (btn_ad_get_gold.gameObject.activeSelf) {
            refreshMainBtn();
        }
    }


}

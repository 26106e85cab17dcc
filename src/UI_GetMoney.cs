/*
 * Runs the screen for turning cat coins into cash, showing coin totals, two selectable cash
 * options, the WeChat binding state and the head image. init has to run before use: it wires the
 * buttons, gives each cash item's ButtonIndex this handler and its list index, and registers for
 * binding, take-cash, coin and head events. Option clicks set selectIndex and redraw through
 * refresh. The exchange button checks the selection, binding, signing and coin balance before it
 * sends a request, and server replies come back through gzEventListener.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_GetMoney : MonoBehaviour , ABS_UI,ButtonInterface ,GzEventInterface {
	public GameObject btn_back;

	public UI_CashItem cash0;
	public UI_CashItem cash1;

	public GameObject exchangeCash; //提现按钮

	public UILabel lbl_cur_cat_coin;
	public UILabel lbl_all_cat_coin;
	public UILabel lbl_cur_day_cat_coin;


	public UISprite spr_exchange_type_wx;
	public UISprite spr_no_exchange_type;

	public GameObject obj_binding_wx_node;
	public UITexture spr_wx_head;
	
	public UILabel lbl_wx_name;
	public GameObject btn_binding_wx;
	public GameObject btn_exchangeLog;

	public List<UI_CashItem> cash_lst = new List<UI_CashItem>(); 
	/// <summary>
	/// -1 means no option is chosen; openUI resets it, so each opening starts with nothing
	/// selected.
	/// </summary>
	public int selectIndex = -1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	public GzEventSystem eventSystem = new GzEventSystem();
	public void init() {
		if(spr_wx_head == null) {
			Tips.ShowTips("头象丢失");
		}

		UIEventListener.Get(btn_back).onClick = btnLogic_back;
		UIEventListener.Get(exchangeCash).onClick = btnLogic_exchange;
		UIEventListener.Get(btn_exchangeLog).onClick = btnLogic_exchangeLog;
		// List order sets each item's index, so cash0 is 0 and cash1 is 1, the same indexes later
		// used to look up CashSystem and GameTakeCashSystem entries.
		cash_lst.Add(cash0);
		cash_lst.Add(cash1);

		for(int i = 0; i < cash_lst.Count; i++) {
			// Each cash item needs a ButtonIndex component, and its clicks reach buttonClick with
			// the index set here.
			ButtonIndex bi =  cash_lst[i].GetComponent<ButtonIndex>(); 
			bi.buttonEvent = this;
			bi.index = i;
		}

		UIEventListener.Get(btn_binding_wx).onClick = btnLogic_bindingWX;

		eventSystem.addEvent(GzEventConstant.E_LOGIC_BINDING_WX,this);
		eventSystem.addEvent(GzEventConstant.E_LOGIC_BINDING_WX_OF_SDK,this);
		eventSystem.addEvent(GzEventConstant.E_LOGIC_TAKE_CASH,this);
		eventSystem.addEvent(GzEventConstant.E_REFRESH_COIN,this);
		eventSystem.addEvent(GzEventConstant.E_REFRESH_HEAD,this);
	}

	public void btnLogic_bindingWX(GameObject go) {
		// The mask is shown before binding is requested; both the server reply handler and the SDK
		// error handler hide it again.
		UI_Mark.ShowMarkLogic();
		Singleton<GameTempData>.Instance.bindingWX(1);
	}
	public void btnLogic_back(GameObject go) {
		UIManager.Instance().closeUI(this,false,true);
	}
	public void btnLogic_exchangeLog(GameObject go) {
		UIManager.Instance().openUIOfCloseCur(UIManager.Instance().ui_takeCashLog);
	}
	/// <summary>
	/// Checks run in order: an option is selected, WeChat is bound, and the account is signed; only
	/// then is the coin balance compared with the option's cat cost. An unsigned account gets the
	/// signing dialog instead.
	/// </summary>
	public void btnLogic_exchange(GameObject go) {
		if(selectIndex < 0) {
			Tips.ShowTips("请选择兑现的金额");
			return;
		}

		Debug.LogError("签约类型"+ Singleton<GameServerData>.Instance.gsLoginData.cardStatus);
		if(!Singleton<GameServerData>.Instance.gsLoginData.isBindingWX()) {
			Tips.ShowTips("请先绑定微信");
			return;
		}
		
		

		GameTakeCashType info = GameTakeCashSystem.Instance().getItemOfIndex(selectIndex );

		if(Singleton<GameServerData>.Instance.gsLoginData.isSigning()) {
			if(CoinManager.Instance().cat_coin >= info.cat) {
				
				// The first-charge flag is set as soon as the request is sent, without waiting for
				// the server result in takeCashLogic; after that buttonClick refuses index 0.
				SendProtocolLogic.TakeCash(getTakeCashType());
				if(info.isFirst) {
					CashSystem.Instance().buyFirstFlag = true;
					Debug.LogError("发送提现 设置成 首次购买");
				} else {
					Debug.LogError("不是5元,随便提");
				}
			} else {
				Tips.ShowTips("猫币不足");
				
			}
		} else {
			Debug.LogError("显示认证功能");
			showSigningLogic();
		}

	}
	public void openUI() {
		selectIndex = -1;
		refresh();
		gameObject.SetActive(true);
	}
    public void closeUI() {
		gameObject.SetActive(false);
    }



    public void buttonClick(GameObject go, int key, int index) {
        // Index 0 cannot be picked once the first-charge flag is set; any other index becomes the
        // selection and the whole screen redraws.
        if(index == 0 && CashSystem.Instance().buyFirstFlag) {
			return ;
		}
		selectIndex = index;
		refresh();
    }
	/// <summary>
	/// Redraws the coin totals, then each option with either its selected or its unselected button,
	/// then the binding area; the nickname is written only when an account is bound.
	/// </summary>
	public void refresh() {
		lbl_cur_cat_coin.text  = CoinManager.Instance().cat_coin.ToString();
		lbl_all_cat_coin.text  = CoinManager.Instance().all_get_cat_coin.ToString();
		lbl_cur_day_cat_coin.text  = CoinManager.Instance().cur_day_get_cat_coin.ToString();

		for (int i = 0; i < cash_lst.Count; i++ ) {
			cash_lst[i].refresh(CashSystem.Instance().getItemOfIndex(i));
			cash_lst[i].btn_select.gameObject.SetActive(selectIndex == i);
			cash_lst[i].btn_no_select.gameObject.SetActive(!(selectIndex ==i));
		}

		if(Singleton<GameServerData>.Instance.gsLoginData.isBindingWX()) {
			obj_binding_wx_node.SetActive(false);
			spr_wx_head.gameObject.SetActive(true);
			lbl_wx_name.text = Singleton<GameServerData>.Instance.gsLoginData.wxInfo.nickname;
		} else {
			obj_binding_wx_node.SetActive(true);
			spr_wx_head.gameObject.SetActive(false);
		}

		refreshHead();
	}

    public void reShow() {
     }
	public void gzEventListener(int key,GzEventParam eventParam = null) {
		switch(key) {
			case GzEventConstant.E_LOGIC_BINDING_WX : 
				Debug.LogError("协议4 (绑定微信)返回 ");
				bindingWXLogic(eventParam);
				break;
			case GzEventConstant.E_LOGIC_BINDING_WX_OF_SDK:
				bindingWXErrorOfSDK(eventParam); 
				break;
			case GzEventConstant.E_LOGIC_TAKE_CASH:
				takeCashLogic(eventParam); 
				break;
			case GzEventConstant.E_REFRESH_COIN :
				refresh();
				break;
			case GzEventConstant.E_REFRESH_HEAD:
				refreshHead();
				break;
		}

	}

	/// <summary>
	/// Reads selectIndex directly, so it needs a selection of 0 or more, which btnLogic_exchange
	/// checks before it calls here.
	/// </summary>
	public int getTakeCashType() {
		return GameTakeCashSystem.Instance().getItemOfIndex(selectIndex).id;

	}

	public void takeCashLogic(GzEventParam param) {
		// Result code 0 means success. Any other code shows its error-table message if one exists,
		// and otherwise a generic failure text with the code appended.
		if(param.getParamOfInt() == 0) {
			Tips.ShowTips("提现申请成功");
			
		} else {
			ErrorCodeItem ec = ErrorCodeSystem.Instance().getItemOfKey(param.getParamOfInt());
			if(ec != null) {
				Tips.ShowTips(ec.show_msg);
			} else {
				Tips.ShowTips("提现失败" + param.getParamOfInt());	
			}
		}
	}

	public void refreshHead() {
		// When no head texture has loaded yet, the current texture is kept.
		if(Singleton<GameTempData>.Instance.headTexture != null) {
			spr_wx_head.mainTexture = Singleton<GameTempData>.Instance.headTexture;
		}
	}

	public void bindingWXLogic(GzEventParam param) {
		UI_Mark.HideMarkLogic();
		if(param.getParamOfInt() == 0) {
			refresh();
		} else {
			// -402 has its own message; every other nonzero code shows the generic binding
			// failure.
			switch(param.getParamOfInt())  { 
                case -402 :
					Tips.ShowTips("该微信已经被绑定");
					break;
                default: 
					Tips.ShowTips("绑定失败");
					break;
            } 
		}
	}
	public void bindingWXErrorOfSDK(GzEventParam param) {
		UI_Mark.HideMarkLogic();
		Tips.ShowTips("绑定失败");
		
	}

	public void showSigningLogic() {
		//弹出框
		UIManager.Instance().ui_confirm.showType(false);
	}
	
}

/*
 * Shows the player's coin totals and a scrolling log of coin rewards, with a button that leads to
 * the cash-out screen. init wires the back and cash-out buttons and listens for log refresh
 * events. Log rows are pooled: refresh reuses existing rows, creates more from res when needed,
 * and hides any left over.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_MyBag : MonoBehaviour ,ABS_UI,GzEventInterface {
	public GameObject res;
	public UILabel lbl_cur_cat_coin;
	public UILabel lbl_all_cat_coin;
	public UILabel lbl_cur_day_cat_coin;
	public UIScrollView scrollView;
	public GameObject btn_back;
	public GameObject btn_getMoney;
	
	public List<UI_GetCatCoinItem> list = new List<UI_GetCatCoinItem>();

	public GzEventSystem eventSystem = new GzEventSystem();
	public void init() {
		UIEventListener.Get(btn_back).onClick = btnLogic_back;
		UIEventListener.Get(btn_getMoney).onClick = btnLogic_getMoney;
		eventSystem.addEvent(GzEventConstant.E_REFRESH_GET_CAT_LOG,this);
	}
	public void btnLogic_back(GameObject obj) {
		UIManager.Instance().closeUI(this,false,true);
	}
	public void btnLogic_getMoney(GameObject go) {
		UIManager.Instance().openUIOfCloseCur(UIManager.Instance().ui_getMoney);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// When set, the next openUI asks the server for the log once and clears the flag; the reply's
	/// refresh event then redraws the list.
	/// </summary>
	public bool getCatLog = false;
	public void openUI() {
		if(getCatLog) {
			getCatLog = false;
			SendProtocolLogic.SendProtocol_GetCatLog();
		}
		refresh();
		gameObject.SetActive(true);
	}
	public void closeUI() {
		gameObject.SetActive(false);
	}
	
	public void refresh() {
		GetCatCoinSystem gccs = GetCatCoinSystem.Instance();
		UI_GetCatCoinItem item ;
		for (int i = 0; i < gccs.size();i++) {
			if(i >= list.Count) {
				item = NGUITools.AddChild(scrollView.gameObject,res).GetComponent<UI_GetCatCoinItem>(); 
				list.Add(item);
			} else {
				item = list[i];
				item.gameObject.SetActive(true);
			}
			item.refresh(gccs.getItemOfIndex(i));
			// Rows are stacked 100 units apart, so row 2 sits at y = -200.
			item.transform.localPosition = new Vector3(0,-i*100,0);
		}

		for (int i = gccs.size(); i < list.Count; i++) {
			list[i].gameObject.SetActive(false);
		}

		lbl_cur_cat_coin.text  = CoinManager.Instance().cat_coin.ToString();
		lbl_all_cat_coin.text  = CoinManager.Instance().all_get_cat_coin.ToString();
		lbl_cur_day_cat_coin.text  = CoinManager.Instance().cur_day_get_cat_coin.ToString();
	}

	public void gzEventListener(int key,GzEventParam eventParam = null) {
		// Events that arrive while the screen is hidden are dropped; openUI redraws when the
		// screen next opens.
		if(!gameObject.activeSelf) {
			return ;
		}
		switch(key) {
			case GzEventConstant.E_REFRESH_GET_CAT_LOG:
				Debug.LogError("刷新猫币记录");
				refresh();
				break;
		}
	}


    public void reShow() {
    }
}

/*
 * Lists cash-out requests, filtered to one state at a time by two tab buttons. When getLog is set,
 * openUI requests the list from the server; the reply event copies the server's order list into
 * allLog and redraws. Each redraw destroys all rows and scrolls to the top before it creates one
 * row per matching entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_TakeCashLog : MonoBehaviour,ABS_UI ,GzEventInterface {


	public bool getLog = false;
	public GameObject btn_back;
	public UIScrollView scrolView;
	public UI_TakeCashItem res;

	public GameObject btn_exchange;
	public GameObject btn_exchangeing;
	
	public GzEventSystem eventSystem = new GzEventSystem();
	public List<UI_TakeCashItem> list = new List<UI_TakeCashItem>();

	/// <summary>
	/// These values are compared with each entry's state, and the screen starts on ET_EXCHANGEING.
	/// </summary>
	public const int ET_EXCHANGE = 2;
	public const int ET_EXCHANGEING = 1;
	public List<Protocol_Data_TakeCashItem> allLog = new List<Protocol_Data_TakeCashItem>();
	private int exchangeType = ET_EXCHANGEING;
	// Use this for initialization
	void Start () {
	
	}
	public void init() {
		eventSystem.addEvent(GzEventConstant.E_REFRESH_TAKE_CASH_LOG,this);
		UIEventListener.Get(btn_exchange).onClick = btnLogic_exchange;
		UIEventListener.Get(btn_exchangeing).onClick = btnLogic_exchangeing; 
		UIEventListener.Get(btn_back).onClick = btnLogic_Back;
	}
	public void btnLogic_Back(GameObject item) {
		UIManager.Instance().closeUI(this,true,true);
	}
	public void btnLogic_exchange(GameObject go) {
		exchangeType = ET_EXCHANGE;
		refresh();
	}
	public void btnLogic_exchangeing(GameObject go) {
		exchangeType = ET_EXCHANGEING;
		refresh();
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	 
	public void openUI() {
		if(getLog) {
			getLog = false;
			SendProtocolLogic.GetTakeCashList();
		}
		gameObject.SetActive(true);
	}
	public void closeUI() {
		gameObject.SetActive(false);
	}
	public void reShow() {
	}
	
	public void refresh() {
		destroyAll();
		UI_TakeCashItem uci;
		for (int i = 0 ; i < allLog.Count; i++) {
			Protocol_Data_TakeCashItem item = allLog[i];
			// Only entries whose state equals the chosen tab are shown.
			if(exchangeType != item.state ) {
				continue;
			}
			uci = NGUITools.AddChild(scrolView.gameObject,res.gameObject).GetComponent<UI_TakeCashItem>();
			// Position comes from the count of rows already added, not from i, so skipped entries
			// leave no gaps and matching rows sit at 0, -200, -400 and so on.
			uci.transform.localPosition = new Vector3(0f,-200 * list.Count,0);
			list.Add(uci);
		
			
			// In-progress rows show the queue text in the second time label; other rows show the
			// receive time there.
			uci.refresh(item,exchangeType == ET_EXCHANGEING);

			
		}
	}
	
	public void gzEventListener(int key,GzEventParam eventParam = null) {
		switch(key){
			case GzEventConstant.E_REFRESH_TAKE_CASH_LOG: 
				allLog = Singleton<GameServerData>.Instance.takeCashLogList.orderList;
				Debug.LogError("刷新"+ allLog.Count);
				refresh();
				break;
		}
	}

	public void destroyAll() {
		for (int i = 0; i < list.Count; i++) {
			Destroy(list[i].gameObject);
		}
		list.Clear();
		GzUnityTools.GoTopPanel(scrolView);
	}
}

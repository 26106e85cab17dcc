/*
 * Builds the shop as rows of three slots, one slot per animal entry, and keeps them updated. init
 * has to run before openUI: it fills rows in order and adds a locked slot after the last animal.
 * Buy events then refresh the affected row's prices, and coin events update the gold label.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq; 

public class UI_Shop : MonoBehaviour,GzEventInterface ,ABS_UI{
	public UIScrollView scrollView;
	public UIShopItemCombo src_ui_sic;
	public GameObject btn_close;

	public List<UIShopItemCombo> shopComboList = new List<UIShopItemCombo>();

	// Use this for initialization
	void Start () {
	
	}
	GzEventSystem eventSystem = new GzEventSystem();
	// Update is called once per frame
	void Update () {
	
	}

	public UILabel lbl_curGoldCoin;
    
    public void init() {
		btn_close = transform.Find("mao/back/btn_close").gameObject; 
		UIEventListener.Get(btn_close).onClick = btnLogic_close;

       int size = AnimalVarSystem.Instance().size();
		UIShopItemCombo curSic = null;
		// Every third index starts a new row, so index 7 goes to the row created at index 6 (row
		// 2), column 1.
		for (int i = 0; i < size;i++) {
			if(i % 3 == 0) {
				curSic =  createNewShopItemCombo();
			} 
			AnimalVarItem item =  AnimalVarSystem.Instance().getAnimalOfIndex(i);
			curSic.setAnimalVarItemOfIndex(i%3,item);
			
		}
		// If the last row is full, a new empty row is created so that there is a slot to lock.
		if(curSic.isFull()) { //小心 从在array  index = 0 
			curSic = createNewShopItemCombo();
		}
		curSic.setFirstEmptyLock(); 

		eventSystem.addEvent(GzEventConstant.E_REFRESH_COIN,this);
		eventSystem.addEvent(GzEventConstant.E_LOGIC_BUY,this);
	}
	private UIShopItemCombo createNewShopItemCombo() {
		UIShopItemCombo curSic = NGUITools.AddChild(scrollView.gameObject,src_ui_sic.gameObject).GetComponent<UIShopItemCombo>();
		// Rows are placed 250 units apart in creation order, and each new row starts with all of
		// its slots hidden.
		curSic.transform.localPosition = new Vector3(0,-250* shopComboList.Count,0);
		curSic.hideAllSub();
		shopComboList.Add(curSic);
		return curSic;
	}
	private void show() {
		gameObject.SetActive(true);
		refreshAll();
	}

	public void refreshAll(){
		for (int i = 0; i < shopComboList.Count; i++) {
			shopComboList[i].refreshAll(); 
		}
	}

	public void btnLogic_close(GameObject go = null) {
		UIManager.Instance().closeUI(this,true,true);
	}


	public void gzEventListener(int key,GzEventParam eventParam = null) {
		switch(key) {
			case GzEventConstant.E_REFRESH_COIN :
				refreshGameCoin();
				break;
			case GzEventConstant.E_LOGIC_BUY :
				refreshItem(eventParam);
				break;

		}
	}
	public void refreshGameCoin() {
		lbl_curGoldCoin.text = CoinManager.Instance().getShowGoldCoin();
	}

	public void openUI() {
		this.show();
    }
    public void closeUI() {
	    Debug.LogError("关闭商城"); 
		gameObject.SetActive(false);
    }
    public void refreshItem(GzEventParam param ) {
		// The event value is a 1-based animal index. A value of 5 gives index 4, column 1 and row
		// 1, so only the second row's prices refresh before the main buy button is told to update.
		int index = param.getParamOfInt() - 1;
        int inCol = index % 3;
        int inRow = ( index - inCol)/3;
    	shopComboList[inRow].refreshPrice(); 
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_MAIN_BUY_BTN,null);
    }
    public void reShow() {
     }
}

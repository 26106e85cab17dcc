/*
 * Popup that offers to double a cat's level by watching a reward ad. An E_LOGIC_SHOW_DOUBLE_UP_LV
 * event carrying a column id fills in the current and next-level cat, records step one with
 * GameServerData and opens the panel through UIManager. The close button reports step two without
 * an ad. The OK button tries the reward ad for that column. Update runs a countdown that keeps the
 * close button hidden for maxTime seconds after each opening.
 */
using UnityEngine;

public class UI_ComboDoubleLv : MonoBehaviour,ABS_UI ,ABS_AD_UI,GzEventInterface {

	public UILabel lbl_cur_ani_name;
	public UILabel lbl_next_ani_name;
	public UISprite spr_cur_ani_icon;
	public UISprite spr_next_ani_icon;
	public GameObject btn_close;
	public GameObject btn_ok;

	public UILabel lbl_time;

	public int maxTime = 3;
	public float curTime = 0f;

	public GzEventParam param;

	public GzAdEventSta adEvent;
	public GzEventSystem eventSystem = new GzEventSystem ();

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		curTime += Time.deltaTime;
		if(curTime > maxTime){
			// Once the close button is shown, later frames return here, so the activation runs
			// only once per opening.
			if(btn_close.activeSelf){
				return;
			}
			btn_close.SetActive (true);
			lbl_time.gameObject.SetActive (false);
		}else{
			// Shows the remaining whole seconds rounded up. With maxTime 3 and curTime 0.4 this is
			// (int)2.6 + 1 = 3; at curTime 2.5 it is 1.
			lbl_time.text = ((int)(maxTime - curTime) + 1 )+ "";
		}
	}

	public void init(){
		eventSystem.addEvent (GzEventConstant.E_LOGIC_SHOW_DOUBLE_UP_LV, this);
		UIEventListener.Get (btn_close).onClick = btnLogic_close;
		UIEventListener.Get (btn_ok).onClick = btnLogic_ok;
		maxTime = GameConfig.GetAD_WaitTime ();
		adEvent = new GzAdEventSta (GetType ().ToString ());
	}

	public void openUI(){
		btn_close.SetActive (false);
		curTime = 0;
		gameObject.SetActive (true);
		lbl_time.gameObject.SetActive (true);
		adEvent.clearFail ();
	}

	public void closeUI(){
		gameObject.SetActive(false);
	}

	public void reShow(){
	}

	public void gzEventListener(int key,GzEventParam eventParam = null){
		if (key == GzEventConstant.E_LOGIC_SHOW_DOUBLE_UP_LV) {
			showDoubleUpLv (eventParam);
		}
	}

	public void showDoubleUpLv(GzEventParam eventParam){
		// The param is kept in a field so btnLogic_ok can read the same column id when it builds
		// the ad parameters.
		param = eventParam;
		int column_id = param.getParamOfInt();
		
		ColumnPositionItem col_item = ColumnManager.Instance().getCurColumnSystem().getColumnItemOfKey(column_id);
		AnimalDictItem cur_ani_item = col_item.getAnimalItem ();
		AnimalDictItem next_ani_item = AnimalDictSystem.Instance().getAnimalItemOfLv (cur_ani_item.lv + 1);
		
		lbl_cur_ani_name.text = cur_ani_item.lv + "级猫";
		lbl_next_ani_name.text = next_ani_item.lv + "级猫";
		spr_cur_ani_icon.spriteName = cur_ani_item.getSpriteName ();
		spr_next_ani_icon.spriteName = next_ani_item.getSpriteName ();
		curTime = 0;
		
		
		ActionToServerParam action_param = new ActionToServerParam ();
		action_param.column_id = column_id;
		Singleton<GameServerData>.Instance.setAddDoubleLvOfSetp1(action_param);
		
		UIManager.Instance ().openUI (this);
	}

	public void btnLogic_close(GameObject go){
		UIManager.Instance().closeUI(this);
		Singleton<GameServerData>.Instance.setAddDoubleLvOfSetp2OfNoAD();
	}

	public void btnLogic_ok(GameObject go){
		ReturnData rd = GameAD.CanShowRewardAD(showTips: true);
		if(rd.isSuccess()){
			GameAD.ShowRewardAD(AD_Param.GetDoubleLvCatAnimalParam(param.getParamOfInt()),isSendToServerAdSuc:false);
		}else{
			adEvent.setIsFail(rd);
		}
		// The click is recorded whether or not the ad could be shown; a failed check is first
		// stored through setIsFail.
		adEvent.setClickAdVideo ();
	}


	public void adOver (){
		UIManager.Instance ().closeUI(null , setViewClickEnable:true , runReShow : true);
	}
}

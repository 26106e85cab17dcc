/*
 * Shows short toast messages. The static ShowTips logs the text and fires E_LOGIC_SHOW_TIPS
 * through the global event manager. The instance that registered for that event in init fills the
 * label, sizes the background and activates itself. Update then counts showTime up and hides the
 * toast once it reaches ShowMaxTime seconds. ShowRD turns a failed ReturnData into one of these
 * toasts.
 */
using UnityEngine;

public class Tips : MonoBehaviour ,GzEventInterface {
	public UILabel lbl;
	public UISprite bg;
	public float showTime = 0.0f;
	public const int ShowMaxTime = 2;
	public float curShowMaxTime = 2.0f;
	
	public GzEventSystem eventSystem = new GzEventSystem();

	public static void ShowTips(string msg,int time = 0){
		Debug.LogError ("tips"+msg);
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_SHOW_TIPS,GzEventParam.GetParam(msg,time));
	}

	public void init(){
		eventSystem.addEvent(GzEventConstant.E_LOGIC_SHOW_TIPS,this);
	}

	public void Update(){
		showTime += Time.deltaTime;
		if(showTime >= ShowMaxTime){
			closeThis();
		}
	}
	public void gzEventListener(int key,GzEventParam eventParam = null){
		switch(key){
		case GzEventConstant.E_LOGIC_SHOW_TIPS:
			showTipsLogic(eventParam);
			break;
		}
	}

	public void showTipsLogic(GzEventParam param){
		lbl.text = param.getParamOfString();
		lbl.MakePixelPerfect ();
		// This runs after MakePixelPerfect, so it uses the label width for the new text; the
		// background is made 20 units wider than the label.
		bg.width = lbl.width + 20;
		// Resetting showTime gives a tip that arrives while another is still visible the full
		// ShowMaxTime again.
		showTime = 0;
		curShowMaxTime = ShowMaxTime;
		gameObject.SetActive (true);
	}
	public void closeThis(){
		gameObject.SetActive(false);
		showTime = 0;
	}

	public static void ShowRD(ReturnData rd){
		string str = null;
		switch(rd.getError_Code()){
		case ReturnDataConstant.FT_AD_COUNT_OUT:
			str = "今日广告次数已看完,已看次数" + GameVarOtherData.Instance().curShowADCount + ":" + GameConfig.GetOneDayMaxShowRewardCount();
			break;
		case ReturnDataConstant.FT_AD_NOT_PREPARE:
			str = "广告还没准备好";
			break;
		default:
			str = "其他原因"+rd.getError_Code();
			break;
		}
		if(str != null){
			Tips.ShowTips(str);
		}
	}
}

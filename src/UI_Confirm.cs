/*
 * Dialog for identity binding and signing, with two routes. On the default route, OK sends the
 * name and ID for authentication, and a successful result sends a signing request. A signing reply
 * of 1 schedules a resend one second later through reSendSigning and Update; 0 fails and 2 closes
 * the dialog. On the web route chosen by showType, a fetched signing address is opened in the
 * browser. The signing status is then polled once a second until it reports 2 or the poll count
 * reaches the configured limit. Both routes share reSendSigning and updateTime as a one-shot,
 * one-second timer.
 */
using UnityEngine;

public class UI_Confirm : MonoBehaviour , ABS_UI ,GzEventInterface {
	public UILabel lbl_name;
	public UILabel lbl_ID;
	public UILabel lbl_iphone;
	public GameObject btn_ok;
	public GameObject btn_close;
	public bool reSendSigning = false;
	public float updateTime = 0;

	public GameObject content;

	public bool isWWWSignLogic = false;


	public GzEventSystem eventSystem = new GzEventSystem();
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Polls the web path or the third-party path, whichever showType chose; both share
	/// reSendSigning.
	/// </summary>
	void Update(){
		if (isWWWSignLogic) {
			wwwSigningLogic ();
		} else {
			defaultSigningLogic ();
		}
	}

	public void wwwSigningLogic(){
		if (reSendSigning) {
			updateTime += Time.deltaTime;
			// This needs strictly more than one second since beReSendSigning. The send call clears
			// reSendSigning, so each scheduled wait produces exactly one request.
			if (updateTime > 1f) {
				sendWWWSynchConfirm ();
			}
		}
	}

	public void defaultSigningLogic(){
			if (reSendSigning) {
				updateTime += Time.deltaTime;
				if (updateTime > 1f) {
					sendSynchConfirm ();
				}
			}
	}

	public void init () {
		UIEventListener.Get (btn_ok).onClick = btnLogic_OK;
		eventSystem.addEvent (GzEventConstant.E_LOGIC_AUTHENTICATION, this);
		eventSystem.addEvent (GzEventConstant.E_LOGIC_SIGNING_BACK, this);
		eventSystem.addEvent(GzEventConstant.E_LOGIC_GET_WWW_SIGNING_PATH,this);
		eventSystem.addEvent(GzEventConstant.E_LOGIC_LOOP_GET_WWW_SIGNING_STA,this);
		UIEventListener.Get (btn_close).onClick = btnLogic_Close;
	}

	public void btnLogic_Close(GameObject go){
		UIManager.Instance().closeUI(this,setViewClickEnable:true,runReShow:true);
	}

	public void btnLogic_OK(GameObject go){
		string name = lbl_name.text;
		string ID = lbl_ID.text ;
		Singleton<GameLogic>.Instance.authentication (name, ID);
		UI_Mark.ShowMarkLogic ();
		Singleton<GameServerData>.Instance.gsLoginData.phone_num = string.Empty;
	}


	public void openUI () {
		gameObject.SetActive (true);
	}

	public void closeUI () {
		gameObject.SetActive (false);
	}

	public void reShow(){
	}

	//发送系统签名
	public void sendSynchConfirm(){

		Debug.LogError ("发送 签约/同步");
		reSendSigning = false;
		updateTime = 0;
		SendProtocolLogic.SendProtocol_SigningTheThirdParty ();
	}

	public void sendWWWSynchConfirm(){
		Debug.LogError("发送 签约/同步 WWW版" + Time.time + " : " + updateTime +"第" + wwwSignCount + "次获取状态");
		reSendSigning = false;
		updateTime = 0;
		SendProtocolLogic.SendProtocol_LoopGetWWWSigningSta();
	}

	#region 实际逻辑
	public void gzEventListener(int key,GzEventParam eventParam = null){
		// Events are ignored while the dialog's own object is inactive, so replies that arrive
		// after it has closed do nothing.
		if(!gameObject.activeSelf){
			return;
		}
		switch(key){
		case GzEventConstant.E_LOGIC_AUTHENTICATION:
			ID_authenticationBack(eventParam);
			break;
		case GzEventConstant.E_LOGIC_SIGNING_BACK:
			signing_backLogic(eventParam);
			break;
		case GzEventConstant.E_LOGIC_GET_WWW_SIGNING_PATH:
			getWWWSigningPathCallbackLogic(eventParam);
			break;
		case GzEventConstant.E_LOGIC_LOOP_GET_WWW_SIGNING_STA:
			loopGetWWWSigningStaLogic(eventParam);
			break;
		}
	}

	public void ID_authenticationBack(GzEventParam param){
		StringBuffer sb = new StringBuffer ();
		sb.append("身份证绑定完成");
		if(param.getParamOfBool()){
			sendSynchConfirm ();
			sb.append("进行签约");
		}else{
			UI_Mark.HideMarkLogic ();
			sb.append("绑定失败");
			Tips.ShowTips("认证失败,请重新认证");
		}
		Debug.LogError (sb.getMessage());
	}

	public void signing_backLogic(GzEventParam param){
		int state = param.getParamOfInt ();
		StringBuffer sb = new StringBuffer ();
		sb.append("签级回调"+state);
		// Signing states: 0 fails and hides the mask, 1 means still pending and retries after a
		// second, and 2 closes the dialog. Any other value is only logged.
		switch(state){
		case 0:
			sb.append("签约失败");
			UI_Mark.HideMarkLogic();
			Tips.ShowTips("认证失败,请重试");
			break;
		case 1:
			sb.append("等待签约 等1秒发送");
			beReSendSigning();
			break;
		case 2:
			sb.append("签约成功");
			UI_Mark.HideMarkLogic();
			Tips.ShowTips("第三方身份证绑定成功");
			UIManager.Instance().closeUI (this,setViewClickEnable:true,runReShow:true);
			break;
		}
		Debug.LogError (sb.getMessage());
	}

//	 以下为变相处理方案

	public void beReSendSigning(){
		updateTime = 0;
		reSendSigning = true;
	}

	public int wwwSignCount = 0;

	/// <summary>
	/// Resets the poll counter and picks the route that Update will follow before opening the
	/// dialog.
	/// </summary>
	public void showType(bool isWWWSign = false){
		wwwSignCount = 0;
		content.SetActive (true);
		isWWWSignLogic = isWWWSign;
		UIManager.Instance().openUI(UIManager.Instance().ui_confirm);
		Debug.LogError ("显示身份证绑定功能,进行签约");
	}

	//获取网页签约地址
	public void getWWWSigningPath(){
		Debug.LogError ("是网页签约,获取签约地址");
		SendProtocolLogic.SendProtocol_GetWWWSigningPath ();
	}

	public void getWWWSigningPathCallbackLogic(GzEventParam eventParam){
		if(eventParam.getParamOfBool()){
			//获取成功
			
			Debug.LogError("签约成功");
			// The address is opened in the browser and polling starts at once. The counter is
			// reset again so the limit applies to this attempt.
			Application.OpenURL(Singleton<GameServerData>.Instance.gsLoginData.getJumpWWWSignPath());
			wwwSignCount = 0;
			sendWWWSynchConfirm();
		}else{
			Tips.ShowTips("获取签约地址失败,请稍后重试");
		}
	}

	public void loopGetWWWSigningStaLogic(GzEventParam eventParam){
		int state = eventParam.getParamOfInt();
		// Any state other than 2 counts as a failed poll.
		switch(state){
		case 2:
			wwwSigningSuccess();
			break;
		default:
			wwwSigningFail ();
			break;
		}
	}

	public void wwwSigningSuccess(){
		Debug.LogError ("签约成功");
		Singleton<GameServerData>.Instance.gsLoginData.cardStatus = GameConstant.ID_SIGNING;
		UI_Mark.HideMarkLogic();
		UIManager.Instance().closeUI(null,setViewClickEnable:true,runReShow:true);
		Tips.ShowTips("签约成功");
	}

	public void wwwSigningFail(){
		wwwSignCount++;
		// The first poll is sent from the address callback, and each failed reply raises the
		// count. With a limit of 3, replies one and two trigger resends and reply three gives up,
		// so at most three polls are made.
		if(wwwSignCount >= GameConfig.GetWWWSigningMaxWaitCount()){
			Debug.LogError ("到达最大轮询次数");
			Tips.ShowTips("签约状态获取失败，\r\n稍后请关闭客户端重登再次尝试",0);
			UIManager.Instance().closeUI(null,setViewClickEnable:true,runReShow:true);
			UI_Mark.HideMarkLogic();
		}else{
			Debug.LogError("发送失败,等1秒再发送");
			beReSendSigning();
		}
	}


	#endregion
}

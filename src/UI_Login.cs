/*
 * Login screen with three buttons, wired in init, which Start calls along with
 * AndroidGameManager.PreVerify. The WX button calls bindingWX(0). The phone button shows the mask
 * and calls SYRODOR_SDK.RegisterPhone. The test button sends a register protocol; it starts hidden
 * and appears only after showTestLogin.
 */
using UnityEngine;

public class UI_Login : MonoBehaviour ,ABS_UI,GzEventInterface {

	public GameObject btn_wx;
	public GameObject btn_phone;
	public GameObject btn_test;

	private GzEventSystem eventSystem = new GzEventSystem();

	// Use this for initialization
	void Start () {
		init ();
		AndroidGameManager.PreVerify ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void init(){
		UIEventListener.Get (btn_wx).onClick = btnLogic_WXLogin;
		UIEventListener.Get (btn_phone).onClick = btnLogic_PhoneLogin;
		UIEventListener.Get (btn_test).onClick = btnLogic_TestLogin;
		btn_test.gameObject.SetActive (false);
	}

	public void btnLogic_WXLogin(GameObject go){

		Debug.LogError ("点击微信登录");
		Singleton<GameTempData>.Instance.bindingWX (0);

	}

	public void btnLogic_TestLogin (GameObject go) {
		SendProtocolLogic.SendProtocol_Register();
	}

	public void btnLogic_PhoneLogin(GameObject go){
		UI_Mark.ShowMarkLogic ();
		SYRODOR_SDK.RegisterPhone ();
	}

	public void openUI(){
		gameObject.SetActive (true);
	}

	public void closeUI(){
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Implements GzEventInterface but handles no events.
	/// </summary>
	public void gzEventListener(int key,GzEventParam eventParam = null){
	}

	public void reShow(){
	}

	public void showTestLogin(){
		btn_test.gameObject.SetActive (true);
	}
}

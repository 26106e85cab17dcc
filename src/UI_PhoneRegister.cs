/*
 * Phone confirmation panel. The OK button sends this object's name and the entered code to
 * GameLogic's authentication, shows the loading mark, and stores the phone number from lbl_iphone
 * in the login data. It registers for the authentication and signing-back events, but the listener
 * only returns early while hidden.
 */
using UnityEngine;
public class UI_PhoneRegister : MonoBehaviour,ABS_UI,GzEventInterface {

    public UILabel lbl_phone;
	public UILabel lbl_code;
    public UILabel lbl_iphone;
    public GameObject btn_ok;
    public GameObject btn_close;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    private GzEventSystem eventSystem = new GzEventSystem();
    public void init() {
        UIEventListener.Get(btn_ok).onClick = btnLogic_OK;

        eventSystem.addEvent(GzEventConstant.E_LOGIC_AUTHENTICATION, this);
        eventSystem.addEvent(GzEventConstant.E_LOGIC_SIGNING_BACK, this);


        UIEventListener.Get(btn_close).onClick = btnLogic_Close;
    }

    public void btnLogic_Close(GameObject go) {
        UIManager.Instance().closeUI(this, true, true);
    }

    public void btnLogic_OK(GameObject go) {


        string phone_num = lbl_phone.text;
        string code_num = lbl_code.text;
        // The first argument is the GameObject's name, not the phone label. lbl_phone is read but
        // not used.
        Singleton<GameLogic>.Instance.authentication(gameObject.name, code_num);
        UI_Mark.ShowMarkLogic();



        // The stored number is set after authentication starts, and it comes from lbl_iphone
        // rather than lbl_phone.
        Singleton<GameServerData>.Instance.gsLoginData.phone_num = lbl_iphone.text;
    }

    public void openUI() {
        gameObject.SetActive(true);
    }

    public void closeUI() {
        gameObject.SetActive(false);
    }

    public void reShow() {
    }

    public void gzEventListener(int key,GzEventParam eventParam = null) {

        if(!gameObject.activeSelf){
            return;
        }
    }
}

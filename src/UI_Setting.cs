/*
 * Settings panel. openUI fills in the head image, name, highest level and the app version, then
 * shows the panel. The two buttons open the privacy panel on page 0 or 1 without the first-show
 * exit behaviour.
 */
using UnityEngine;

public class UI_Setting : MonoBehaviour,ABS_UI {
    public GameObject btn0;
    public GameObject btn1;

    public GameObject btn_close;
    public UITexture ui_head;
    public UILabel lbl_name;
    public UILabel lbl_lv;
    public UILabel lbl_editor;

    public void init() {
        UIEventListener.Get(btn0).onClick = btn_logic0;
        UIEventListener.Get(btn1).onClick = btn_logic1;
        UIEventListener.Get(btn_close).onClick = btnLogic_Close;
    }


    public void btn_logic0(GameObject go) {
        UI_Privacy.showPrivacy(0, false);
    }

    public void btn_logic1(GameObject go) {
        UI_Privacy.showPrivacy(1, false);
    }
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void btnLogic_Close(GameObject go) {
        UIManager.Instance().closeUI(null, true, true);
    }

    public void refresh() {
        Singleton<GameTempData>.Instance.setShowHead(ui_head);

        lbl_name.text = Singleton<GameServerData>.Instance.gsLoginData.getName();
        lbl_lv.text = Singleton<GameTempData>.Instance.cur_max_lv.ToString();
        // Shows Application.version, the build version set in the Unity player settings.
        lbl_editor.text = Application.version;
    }

    public void openUI() {
        refresh();
        gameObject.SetActive(true);
    }

    public void closeUI() {
        gameObject.SetActive(false);
    }


    public void reShow() {

    }
}

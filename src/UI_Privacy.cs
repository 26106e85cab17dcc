/*
 * Privacy panel with two pages chosen by openType: 0 shows ui_privacy0 and 1 shows ui_privacy1.
 * show sets the page and the first-show buttons and must be called before opening, which the
 * static showPrivacy does in that order. On a first show, cancelling exits the app; otherwise both
 * OK and cancel just close the panel.
 */
using UnityEngine;

public class UI_Privacy : MonoBehaviour ,ABS_UI{

    public GameObject ui_privacy0;
    public GameObject ui_privacy1;
    public GameObject btn_ok0;
    public GameObject btn_ok1;
    public GameObject btn_cancel0;
    public GameObject btn_cancel0_first;
    public GameObject btn_cancel1;
    
    public bool isFirstShow;

    public int openType;
    public void init() {
        UIEventListener.Get(btn_ok0).onClick = btnLogic_Ok0;
        // Both OK buttons share btnLogic_Ok0. btnLogic_Ok1 is not wired.
        UIEventListener.Get(btn_ok1).onClick = btnLogic_Ok0;
        UIEventListener.Get(btn_cancel0_first).onClick = btnLogic_CancelFirst;
        UIEventListener.Get(btn_cancel0).onClick = btnLogic_Cancel0;
        UIEventListener.Get(btn_cancel1).onClick = btnLogic_Cancel0;
    }
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public static void showPrivacy(int type,bool isFirst = false) {
        UIManager.Instance().ui_privacy.show(type, isFirst);
        UIManager.Instance().openUI(UIManager.Instance().ui_privacy, true);
    }

    public void show(int type ,bool isFirst = false) {
        openType = type;
        isFirstShow = isFirst;
        ui_privacy0.SetActive(openType == 0);
        ui_privacy1.SetActive(openType == 1);
        // On a first show, only the first-cancel button is visible, so cancelling there reaches
        // AppSta.Exit instead of closing.
        if(isFirstShow){
            btn_cancel0_first.gameObject.SetActive(true);
            btn_cancel0.gameObject.SetActive(false);
        }else{
            btn_cancel0_first.gameObject.SetActive(false);
            btn_cancel0.gameObject.SetActive(true);
        }

        // btn_ok0 is visible only on a first show. btn_ok1 is left as it is.
        btn_ok0.SetActive(isFirstShow);
    }

    public void btnLogic_Ok0(GameObject go) {
        UIManager.Instance().closeUI(this, true, true);
    }

    public void btnLogic_Ok1(GameObject go) {

    }

    public void btnLogic_CancelFirst(GameObject go){
        AppSta.Exit();
    }

    public void btnLogic_Cancel0(GameObject go) {
        UIManager.Instance().closeUI(this, true, true);
    }

    public void openUI() {
        gameObject.SetActive(true);
    }

    public void closeUI() {
        gameObject.SetActive(false);
    }

    public void reShow() {
    }
}

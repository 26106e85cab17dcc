/*
 * Pop-up opened through openUI. It shows an express banner ad while open and destroys that banner
 * when closed through the get button. Update counts time since opening and activates the get
 * button once maxTime has passed.
 */
using UnityEngine;

public class UI_NewLv : MonoBehaviour,ABS_UI {

    public float curTime;
    public float maxTime;

    public GameObject btn_double;
    public GameObject btn_get;
	// Use this for initialization
	void Start () {
		initUI ();
	}
	public void initUI(){
        UIEventListener.Get(btn_double).onClick = btn_doubleLogic;
        UIEventListener.Get(btn_get).onClick = btn_getLogic;
	}
	// Update is called once per frame
	void Update () {

        curTime += Time.deltaTime;
        // This keeps re-activating btn_get every frame after maxTime, even while the panel is
        // hidden.
        if(curTime > maxTime){
            btn_get.SetActive(true);
        }
	}
    /// <summary>
    /// Resets the timer so maxTime is measured from this opening.
    /// </summary>
    public void open() {
        curTime = 0;
        btn_get.SetActive(false);
        gameObject.SetActive(true);
        AD_CSJ.Instance().ShowExpressBannerAd();
        btn_get.SetActive(true);
    }

    public void closeLogic() {
        curTime = 0;
        gameObject.SetActive(false);
        AD_CSJ.Instance().destroyExpressBannerAD();
    }

    public void btn_doubleLogic(GameObject go) {
        Debug.LogError("双倍");
    }

    /// <summary>
    /// Destroys the banner and hides the panel before asking UIManager to close it. closeUI itself
    /// does nothing.
    /// </summary>
    public void btn_getLogic(GameObject go) {
        Debug.LogError("关闭");
        closeLogic();
        UIManager.Instance().closeUI(this, true, true);
    }

    public void openUI() {
        open();
    }
    
    public void closeUI() {

    }
    
    public void reShow() {
    }
}

/*
 * A full-screen mark shown or hidden by events. The static helpers broadcast E_LOGIN_SHOW_MARK or
 * E_LOGIN_HIDE_MARK, so callers don't need a reference. The listener toggles this object, but only
 * after init has registered it.
 */
using UnityEngine;

public class UI_Mark : MonoBehaviour,GzEventInterface {

    public GzEventSystem eventSystem = new GzEventSystem();
	// Use this for initialization
    public void init() 
    {
        eventSystem.addEvent(GzEventConstant.E_LOGIN_HIDE_MARK, this);
        eventSystem.addEvent(GzEventConstant.E_LOGIN_SHOW_MARK, this);
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void gzEventListener(int key,GzEventParam eventParam = null) {
        switch(key){
            case GzEventConstant.E_LOGIN_HIDE_MARK:
                hideMark();
                break;
            case GzEventConstant.E_LOGIN_SHOW_MARK:
                showMark();
                break;
        }
    }
    public void hideMark() {
        gameObject.SetActive(false);
    }

    public void showMark() {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Used after the phone confirmation is sent so the mark covers the screen while waiting.
    /// </summary>
    public static void ShowMarkLogic() {
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIN_SHOW_MARK);
    }
    public static void HideMarkLogic() {

        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIN_HIDE_MARK);
    }
}

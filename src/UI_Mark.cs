using UnityEngine;

/// <summary>
/// Blocking overlay toggled through global events so any code can show or hide it without a
/// reference.
/// </summary>
public class UI_Mark : MonoBehaviour,GzEventInterface {

    public GzEventSystem eventSystem = new GzEventSystem();
	// Use this for initialization
    public void init() 
    {
        eventSystem.addEvent(GzEventId.ID_9000, this);
        eventSystem.addEvent(GzEventId.ID_9001, this);
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void gzEventListener(int key,GzEventParam eventParam = null) {
        switch(key){
            case GzEventId.ID_9000:
                hideMark();
                break;
            case GzEventId.ID_9001:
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
    /// Reaches only instances whose init has registered for the events.
    /// </summary>
    public static void ShowMarkLogic() {
        GzEventManager.Instance().triggerEvent(GzEventId.ID_9001);
    }
    public static void HideMarkLogic() {

        GzEventManager.Instance().triggerEvent(GzEventId.ID_9000);
    }
}

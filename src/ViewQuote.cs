/*
 * Holds the scene's view references in a static instance. Awake wires the click handler to the
 * column view and prepares the loading UI, and Start begins game initialization through MainGame.
 */
using UnityEngine;


public class ViewQuote : MonoBehaviour {

	public static ViewQuote instance;


	public ViewClick viewClick;
	// 游戏状态类
	public AppSta appSta;
	public UnityEngine.GameObject UIRoot;

	public ViewColumnSystem viewAnimalSystem;


    public void Awake()
    {
		instance = this;
		viewClick.setListener(viewAnimalSystem);
        UIManager.Instance().ui_loading.init();
    }

	// Use this for initialization
	void Start () {
        SingletonMono<MainGame>.Instance.startInit();
    }



	// Update is called once per frame
	void Update () {
	
	}





    public static bool isDoubleGold()
    {
        return false;
    }

}

/*
 * Loading screen driven by startup status events. E_STA_INIT shows it and starts an animated
 * loading label, and each later status event only swaps the subtitle text. hide stops the
 * animation and deactivates the object.
 */
using UnityEngine;

public class UI_Loading : MonoBehaviour ,GzEventInterface{
	public UILabel lbl_main_loading;
	public UILabel lbl_loading_txt;
	public float time;
	public int index;
	public bool runUpdate;

	public float speadTime = 0.5f;
	private GzEventSystem eventSystem = new GzEventSystem();
	private void Awake(){
	}

	public void init(){
		eventSystem.addEvent (GzEventConstant.E_STA_INIT, this);
		eventSystem.addEvent (GzEventConstant.E_STA_LOADING, this);
		eventSystem.addEvent (GzEventConstant.E_STA_LOADING_DICT, this);
		eventSystem.addEvent (GzEventConstant.E_STA_LOADING_VAR, this);
		eventSystem.addEvent (GzEventConstant.E_STA_LOADING_SYNCH_SERVER, this);
		eventSystem.addEvent (GzEventConstant.E_STA_LOADING_VIEW, this);
		eventSystem.addEvent(GzEventConstant.E_STA_START_GAME, this);
		eventSystem.addEvent(GzEventConstant.E_STA_HIDE_LOADING, this);

	}

	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (runUpdate) {
			updateLogic();
		}
	}

	public void setShowLoadingTxt(string str){
		lbl_loading_txt.text = str;
	}
	
	public void updateLogic(){
		time += Time.deltaTime;
		// Every speadTime seconds, index steps through 0, 1, 2 and wraps back to 0. Any time past
		// the threshold is dropped by resetting to 0.
		if(time >= speadTime){
			time = 0;
			index++;
			index = index % 3;
			checkShow ();
		}
	}
	
	public void checkShow(){
		// The base text already ends with one dot and index adds 0 to 2 more, so the label cycles
		// through one, two and three dots.
		string str = "读取中.";
		for(int i = 0 ; i < index ; i ++){
			str += ".";
		}
		
		lbl_main_loading.text = str;
	}
	
	public void show(){
		gameObject.SetActive (true);
		// Draws the current frame immediately instead of waiting for the first speadTime tick.
		checkShow ();
		runUpdate = true;
		Debug.LogError ("UILoading.show");
		setShowLoadingTxt("正在加载");
	}
	
	public void hide(){
		Debug.LogError ("UILoading.hide");
		gameObject.SetActive (false);
		runUpdate = false;
	}
	
	public void gzEventListener(int key,GzEventParam eventParam = null){
		switch(key){
		case GzEventConstant.E_STA_INIT:
			show();
			break;

		case GzEventConstant.E_STA_LOADING:
			setShowLoadingTxt("开始读取");
			break;

		case GzEventConstant.E_STA_LOADING_DICT:
			setShowLoadingTxt("加载常量");
			break;

		case GzEventConstant.E_STA_LOADING_VAR:
			setShowLoadingTxt("加载变量");
			break;

		case GzEventConstant.E_STA_LOADING_SYNCH_SERVER:
			setShowLoadingTxt("加载服务器数据");
			break;

		case GzEventConstant.E_STA_LOADING_VIEW:
			setShowLoadingTxt("读取视图");
			break;

		case GzEventConstant.E_STA_START_GAME:
			setShowLoadingTxt("开始始游戏");
			break;

		// This event only changes the subtitle; the panel stays visible until hide is called.
		case GzEventConstant.E_STA_HIDE_LOADING:
			setShowLoadingTxt("隐藏loading");
			break;
		}
	}
}

/*
 * Runs the task screen, which has a daily tab, a game tab and a sign-in section handled by
 * UI_TaskSignSystem. init finds the close button, initialises the sign-in section and listens for
 * task refresh events. Opening runs the day's sign-in check before drawing. Switching tabs redraws
 * the list and scrolls back to the top, and closing raises E_REFRESH_RED.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Task : MonoBehaviour,GzEventInterface,ABS_UI {
	/// <summary>
	/// Holds a GameTaskConstant task type; the tab handlers switch it, and the background sprite
	/// follows it.
	/// </summary>
	public int  curTaskType = 0;

	public UI_TaskSignSystem uiSignSystem;

	public UIScrollView scrollView;
	public List<UITask_Item> listTask = new List<UITask_Item>();
	
	public GameObject btnClose;

	public UISprite btn_day_task;
	public UISprite btn_game_task;
	public UISprite mainBG;
	// Use this for initialization
	void Start () {
	
	}
	public GzEventSystem eventSystem = new GzEventSystem();
	// Update is called once per frame
	void Update () {
	
	}
	public void init() {
		btnClose = transform.Find("bg/close").gameObject;
		UIEventListener.Get(btnClose).onClick = btn_closeLogic;
		Debug.LogError("BtnClose == null"+(btnClose == null));

		uiSignSystem.init();


		UIEventListener.Get( btn_day_task.gameObject).onClick = btn_dayTaskLogic;
		UIEventListener.Get( btn_game_task.gameObject).onClick = btn_gameTaskLogic;
		

		eventSystem.addEvent(GzEventConstant.E_REFRESH_TASK,this);
	}
	public void btn_closeLogic(GameObject go) {
		UIManager.Instance().closeUI(this,true,true);
	}

	public void destroyAllTaskItem() {
		for (int i = 0; i < listTask.Count;i++) {
			Destroy(listTask[i].gameObject);
		}
		listTask.Clear();
	}
	public List<GameTaskVarItem> curShowTaskList = new List<GameTaskVarItem>();
	/// <summary>
	/// Task rows are pooled: surplus rows are hidden, and missing rows are created from the
	/// ui/taskItem resource. When debug is set, rows are created but not filled or shown.
	/// </summary>
	public void refreshTask(bool goTop = false,bool debug = false) {
		if(curTaskType == GameTaskConstant.TT_DAY) {
			mainBG.spriteName = "task_top";
		} else {
			mainBG.spriteName = "task_top2";
		}

		GameTaskVarSystem varSystem = GameTaskVarManager.Instance().getItemOfKey(curTaskType); 
		curShowTaskList = varSystem.getShowTaskOfOrderBy();


		for (int i =  curShowTaskList.Count; i < listTask.Count; i++ ) {
			listTask[i].hide();
		}
		UITask_Item taskItem ;	
        GameObject resObj =  Resources.Load("ui/taskItem") as GameObject;
		for (int i = 0; i < curShowTaskList.Count; i++) {
			GameTaskVarItem item = curShowTaskList[i];
			
			if(i >= listTask.Count) {
			taskItem =  NGUITools.AddChild(scrollView.gameObject,resObj).GetComponent<UITask_Item>();
			listTask.Add(taskItem);
			// Rows are placed 140 units apart by index, so row 3 sits at y = -420.
			taskItem.transform.localPosition = new Vector3(0,- 140 *i, 0);
			} else {
				taskItem = listTask[i];
			}
			if(debug) {
				continue;
			}
			taskItem.task_id = item.task_id;
			taskItem.refresh(item);
			taskItem.show();
		}
		// Scrolling to the top first disables any spring on the panel so it stops moving the
		// panel. It then sets the clip offset to minus half the view height and puts the panel
		// back at the origin.
		if(goTop) {
			UIPanel pane = scrollView.GetComponent<UIPanel>();
			SpringPanel spring = pane.GetComponent<SpringPanel>();
			if(spring != null) {
				spring.enabled = false;
			}
			pane.clipOffset = new Vector2(0,-pane.GetViewSize().y / 2);

			Debug.LogError("pane.getViewSize()" + pane.GetViewSize().y +":"+ pane.finalClipRegion.ToString());
			pane.transform.localPosition = new Vector3(0,0,0);
		}
	}
	public void hideAllTaskItem() {
		for (int i = 0; i < listTask.Count; i++) {
			listTask[i].hide();
		}
	}
	private void show() {
		// The sign-in check runs before refreshAll, so the drawn state already includes its
		// result.
		Singleton<GameLogic>.Instance.checkCurDaySignOfOpenTask();
		refreshAll();
		gameObject.SetActive(true);
	}

	public void refreshAll(){
		refreshTask();
		uiSignSystem.refreshAll();
	}
	
	

	public void btn_dayTaskLogic(GameObject go) {
		// Clicking the tab that is already active does nothing.
		if(curTaskType != GameTaskConstant.TT_DAY) {
			curTaskType = GameTaskConstant.TT_DAY;
			refreshTask(true);
		}
	}
	public void btn_gameTaskLogic(GameObject go) {
		if(curTaskType != GameTaskConstant.TT_GAME) {
			curTaskType = GameTaskConstant.TT_GAME;
			refreshTask(true);
		}
	}

	public void gzEventListener(int key,GzEventParam eventParam = null) {
		switch(key) {
			case GzEventConstant.E_REFRESH_TASK :
				refreshTask();
			break;
		}
	}
    public void openUI() {
        show();
    }
    public void closeUI() {
		gameObject.SetActive(false);
		GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_RED,null);
    }
    public void reShow() {
    }
}

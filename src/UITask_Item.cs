/*
 * A single task row in the task list: refresh fills in the task name, the reward icon and amount,
 * the button for the task's state and a progress readout from a GameTaskVarItem. Start wires the
 * claim button to btn_getLogic. btn_getLogic looks the task up again by the task UI's current task
 * type and this row's task_id, then marks it as claimed. Because of that lookup, task_id must
 * match the item passed to refresh before the row can be clicked.
 */
using UnityEngine;


public class UITask_Item : MonoBehaviour
{
	public int		task_id;
	public UILabel	taskName;
	public UISprite coin_type;						// 奖励的货币类型
	public UILabel	coin_value;						// 奖励的货币数量

 	public GameObject spr_btn_get;					// 领取
	public GameObject spr_btn_not_complete;			// 未完成
	public GameObject spr_btn_get_over;				// 已经领取完地
	public UISprite spr_progress;					// 进度条
	public UISprite spr_max_progress;				// 最大进度条
	public UILabel	lbl_cur_progress;				// 当前进度
	public UILabel	lbl_max_progress;				// 最大进度

	// Use this for initialization
	void Start ()
	{
		// Only the claim button gets a click handler; the other two state buttons are display
		// only.
		UIEventListener.Get(spr_btn_get).onClick = btn_getLogic;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void hide(){
		this.gameObject.SetActive (false);
	}
	public void show(){
		if (this.gameObject.activeSelf) {
			return;
		}
		this.gameObject.SetActive(true);
	}


	// 刷新
	public void refresh( GameTaskVarItem item ){
		GameTaskDictItem d_item = item.getDictItem ();
		taskName.text = d_item.task_name;
		coin_type.spriteName = d_item.getCoinSpriteName ();
		coin_value.text = d_item.getShowRewardValue ();
		// 按钮状态
		spr_btn_get.SetActive( false );
		spr_btn_get_over.SetActive( false );
		spr_btn_not_complete.SetActive( false );
		int temp_state = item.getTaskSta (); // 任务状态 0: 未完成;1: 可领取; 2: 已领取
		switch( temp_state ){
		case GameTaskConstant.TS_NO_COMPLETE:
			spr_btn_not_complete.SetActive( true );
			break;
		case GameTaskConstant.TS_COMPLETE:
			spr_btn_get.SetActive( true );
			break;
		case GameTaskConstant.TS_GET_OVER:
			spr_btn_get_over.SetActive( true );
			break;
		default:
			break;
		}
	// 加入进度表示
		int cur_progress = 0;
		int max_progress = 0;
		// 当前每日任务
		if ( item.isDayTask() ) { // 每日任务
			cur_progress = item.task_cur_progress;
			max_progress = d_item.progressMaxValue;
		}else{ // 普通任务
			if( item.task_cur_progress > 0 ){
				cur_progress = 1;
			}else{
				cur_progress = 0;
			}
				max_progress = 1;
		}
		// The slash goes on the current label so the two labels read together as "3/5".
		lbl_cur_progress.text = cur_progress.ToString() + "/";
		lbl_max_progress.text = max_progress.ToString();

		// Multiplying by 1f forces float division: 3/5 becomes a fill of 0.6 instead of the
		// integer result 0.
		spr_progress.fillAmount = cur_progress*1f/max_progress;
	}

	public void btn_getLogic( GameObject go ){
		// The lookup goes by the task type currently chosen in the task UI, then by task_id.
		GameTaskVarItem temp_item = GameTaskVarManager.Instance()
			.getItemOfKey(UIManager.Instance().ui_task.curTaskType) //  curTaskType 任务类型 日常,成就
				.getItemOfKey (task_id);
		temp_item.setGetOverOfTask (true);
	}



}

/*
 * Builds the job list: one UI_WorkItem row for each entry in GameWorkDictSystem, stacked under the
 * scroll view. Each row compares its job id with the shared GameWorkVarData.curWorkID to decide
 * which button to show. Starting a job or claiming its reward fires E_REFRESH_WORK, and that event
 * makes the panel refresh every row. The row for the current job also refreshes itself every frame
 * so its remaining time stays current.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Job list. Builds one row per job in the job table and refreshes all rows on E_REFRESH_WORK.
/// </summary>
public class UI_Work : MonoBehaviour, ABS_UI ,GzEventInterface
{
    public UIScrollView scrollView;
    public GameObject src;
    public GameObject btn_close;
    /// <summary>
    /// Rows are kept in table order; the row at position i has itemIndex i.
    /// </summary>
    public List<UI_WorkItem> list = new List<UI_WorkItem>();
    GzEventSystem eventSystem = new GzEventSystem();
    // Use this for initialization
    void Start()
    {
 
    }

    // Update is called once per frame
    void Update()
    {
 
    }
    public void btnLogic_Close(GameObject go)
    {
        UIManager.Instance().closeUI(this);
    }

    public void init()
    {
        // The early return stops repeat calls from creating duplicate rows or registering the
        // event again.
        if(this.list.Count >0)
        {
            return;
        }
        UIEventListener.Get(btn_close).onClick = this.btnLogic_Close;
        for (int i  = 0; i<GameWorkDictSystem.Instance().size();i++)
        {
            GameWorkDictItem gw = GameWorkDictSystem.Instance().getItemOfIndex(i);
            GameObject workItem = NGUITools.AddChild(scrollView.gameObject, src);
            UI_WorkItem cs_ui_workitem= workItem.GetComponent<UI_WorkItem>();
            // Rows are 150 units apart going down: row 0 sits at y 0, and row 2 at y -300.
            workItem.transform.localPosition = new Vector3(0,i*-150, 0);
            cs_ui_workitem.itemIndex = i;
            list.Add(cs_ui_workitem);
        }
        this.eventSystem.addEvent(GzEventConstant.E_REFRESH_WORK, this);
    }
    public void openUI()
    {
        Debug.LogError( GameWorkVarData.Instance().getMessage());
        // Every row is brought up to date before the panel becomes visible.
        this.refresh();
        this.gameObject.SetActive(true);
    }
    public void refresh()
    {
        for (int i = 0; i <list.Count; i++)
        {
            list[i].refresh();
        }
    }
    public void closeUI()
    {
        this.gameObject.SetActive(false);
    }

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        Debug.LogError("产生事件" + key);
        // Only E_REFRESH_WORK is handled; every key received is logged first.
        switch (key)
        {
            case GzEventConstant.E_REFRESH_WORK:
                 refresh();           
                break;

        }
    }
    public void reShow()
    {
       
    }

}

/// <summary>
/// One row of the job list. It knows its job only through itemIndex, a position in
/// GameWorkDictSystem.
/// </summary>
public class UI_WorkItem : MonoBehaviour
{
    public UILabel lbl_workName;
    public UISprite btn_work;
    public UISprite btn_get_reward;
    public UISprite btn_working;
    public UISprite icon;
    public UILabel lbl_desc;
    public UILabel lbl_time;
    public UILabel lbl_lastTime;
    public GameObject spr_time;

    public int itemIndex = 0;

    // Use this for initialization
    void Start()
    {
        // Click handlers are wired when the row first becomes active, not when UI_Work.init
        // creates it.
        this.init();
    }
    public void init()
    {
        UIEventListener.Get(this.btn_work.gameObject).onClick = this.btn_LogicGoWork;
        UIEventListener.Get(this.btn_get_reward.gameObject).onClick = this.btn_LogicGetReward;
    }
    /// <summary>
    /// A job starts only when GameWorkVarData.canWork() allows it. The job id comes from this row's
    /// itemIndex, and the refresh event then redraws all rows.
    /// </summary>
    public void btn_LogicGoWork(GameObject go)
    {
        StringBuffer sb = new global::StringBuffer();
        if (GameWorkVarData.Instance().canWork())
        {
            sb.append("可以打工 点的是" + itemIndex);
            int workID = GameWorkDictSystem.Instance().getItemOfIndex(itemIndex).id;
            Singleton<GameLogic>.Instance.gameLogicOfBeginWork(workID);
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_WORK);
        }
        else
        {
            sb.append("不可以打工");
        }
    }
    public GameWorkDictItem getWorkDictItem()
    {
        return GameWorkDictSystem.Instance().getItemOfIndex(itemIndex);
    }
    /// <summary>
    /// A reward is claimed only on the row whose job is current and complete. The reward is read
    /// while the job is still current, before setNotWork is called, and the refresh event follows.
    /// </summary>
    public void btn_LogicGetReward(GameObject go)
    {
        StringBuffer sb = new global::StringBuffer();
        sb.append("点击领取");
        if (GameWorkVarData.Instance().curWorkID == this.getWorkDictItem().id)
        {
            if (GameWorkVarData.Instance().isWorkComplete())
            {
                sb.append("当前工作是完成状态" + GameWorkVarData.Instance().getCurWorkItem().getReward().getMessage());
                Singleton<GameLogic>.Instance.GetReward(GameWorkVarData.Instance().getCurWorkItem().getReward(), GameConstant.CGT_WORK, true, null);
                GameWorkVarData.Instance().setNotWork();
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_WORK);

            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        updateLogic();
    }
    public GameWorkDictItem getWorkItem()
    {
        return GameWorkDictSystem.Instance().getItemOfIndex(itemIndex);
    }
    /// <summary>
    /// Runs every frame, but only the current job's row refreshes, which keeps its remaining-time
    /// label counting.
    /// </summary>
    public void updateLogic()
    {
        if (GameWorkVarData.Instance().curWorkID == this.getWorkDictItem().id)
        {
            refresh();
        }
    }

    /// <summary>
    /// All three buttons are hidden first, then exactly one is shown. A current, complete job shows
    /// the reward button; a current, unfinished job shows the working button and the remaining
    /// time; any other row shows the work button and its duration.
    /// </summary>
    public void refresh()
    {
        GameWorkDictItem workItem = this.getWorkItem();
        lbl_workName.text = workItem.name;
        lbl_desc.text = workItem.getDesc();
        // workTime is shown with a minutes suffix.
        lbl_time.text = workItem.workTime + "分钟";
        this.btn_get_reward.gameObject.SetActive(false);
        this.btn_work.gameObject.SetActive(false);
        this.btn_working.gameObject.SetActive(false);
        this.icon.spriteName = workItem.getSpriteName();
        StringBuffer sb = new global::StringBuffer();
        sb.append("刷 新第" + itemIndex + "工作");
        if (GameWorkVarData.Instance().curWorkID == this.getWorkDictItem().id)
        {
            this.spr_time.SetActive(false);
            sb.append("当前所选的是这个");
            if (GameWorkVarData.Instance().isWorkComplete())
            {
                sb.append("已完成");
                this.btn_get_reward.gameObject.SetActive(true);
                this.lbl_lastTime.gameObject.SetActive(false);
            }
            else
            {
                sb.append("打工中");
                this.btn_working.gameObject.SetActive(true);
                this.lbl_lastTime.text = GameWorkVarData.Instance().getLastTimeOfShow();
                this.lbl_lastTime.gameObject.SetActive(true);
            }

        }
        else
        {
            sb.append("当前没有参与这项工作");
            btn_work.gameObject.SetActive(true);
            this.spr_time.gameObject.SetActive(true);
            this.lbl_lastTime.gameObject.SetActive(false);

        }
    }
}

/*
 * MonoBehaviour that drives the grid of column slots: it binds GameConstant.MAX_POSITION child
 * ViewColumnPosition views, listens for four GzEventConstant keys, and handles drag-and-drop
 * between slots. init must run first, because it fills viewList, registers the events and sets the
 * static instance; only the first call does that setup. During a drag, setClickItem stores
 * clickDragItem and copies the slot into tempDrag, and dragUp, dragUpHasSame and dragUpNotSame
 * read clickDragItem back.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViewColumnSystem : MonoBehaviour,DragInterface,GzEventInterface,ABS_UI
{
    /// <summary>
    /// Registered in init with this object as listener; gzEventListener handles the four keys added
    /// there.
    /// </summary>
    private GzEventSystem eventSystem = new GzEventSystem();

    /// <summary>
    /// Filled in init in index order, so viewList[i] holds position_index i, which the event
    /// handlers rely on when they index by a parameter.
    /// </summary>
    public List<ViewColumnPosition> viewList;

    public DragItem tempDrag;

    /// <summary>
    /// Set by setClickItem; the dragUp methods and showSell read it instead of their own click
    /// argument.
    /// </summary>
    public DragItem clickDragItem;

    public ViewCoin viewCoin;
    public UI_MainBtnGroup mainBtnGroup;

    public BoxEffect boxEffect;
    public AccEffect accEffect;
    public UITexture ui_head;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        // One-time setup keyed on the static instance, so a second call skips the slot binding and
        // event registration.
        if (instance == null)
        {
            instance = this;
            if (ui_head == null)
            {
                Tips.ShowTips("头象丢失", 0);
            }
            for (int i = 0; i < GameConstant.MAX_POSITION; i++)
            {
                // Paths run columnItems/viewitem0 up to viewitem(MAX_POSITION - 1); each child
                // must exist and carry a ViewColumnPosition, or this loop throws on a null
                // reference.
                ViewColumnPosition vcp = this.transform.Find("columnItems/viewitem" + i).GetComponent<ViewColumnPosition>();
                vcp.position_index = i;
                vcp.init();
                vcp.refresh(null);
                viewList.Add(vcp);
            }
            eventSystem.addEvent(GzEventConstant.E_REFRESH_COLUMN,this);
            eventSystem.addEvent(GzEventConstant.E_LOGIC_COLUMN_REFRESH_TIME,this);
            eventSystem.addEvent(GzEventConstant.E_REFRESH_HEAD,this);
            eventSystem.addEvent(GzEventConstant.E_LOGIC_COLUMN_RESET_PRODUCE,this);
            boxEffect.init();
            boxEffect.play();
        }
        // Outside the guard, so the coin view and accelerate effect are re-initialised on every
        // call.
        viewCoin.init();
        accEffect.init();
    }

    public void setClickItem(DragItem item)
    {
        clickDragItem = item;
        ViewColumnPosition vcp = item.GetComponent<ViewColumnPosition>();
        // setAlpha(true, 100) marks the source slot for the drag; dragUp reverses it with
        // setAlpha(false, 100).
        vcp.setAlpha(true, 100);
        ViewColumnPosition tempvcp = tempDrag.GetComponent<ViewColumnPosition>();
        tempDrag.transform.position = item.transform.position;
        tempvcp.cpi = vcp.cpi.getCopy();
        tempvcp.position_index = vcp.position_index;
        tempvcp.setView(vcp);
        tempvcp.hideOfDrag();
        ViewQuote.instance.viewClick.setDrawItem(tempDrag);
        tempvcp.show();
        // showSell reads clickDragItem, so it must come after the assignment at the top of this
        // method.
        showSell();
    }

    public void dragUp(DragItem item)
    {
        showBuy();
        ViewColumnPosition tempvcp = tempDrag.GetComponent<ViewColumnPosition>();
        tempvcp.hide();
        ViewColumnPosition vcp = clickDragItem.GetComponent<ViewColumnPosition>();
        vcp.setAlpha(false, 100);
    }

    public void dragUpHasSame(DragItem click,DragItem target)
    {
        ViewColumnPosition targetvcp = target.GetComponent<ViewColumnPosition>();
        ViewColumnPosition clickvcp = clickDragItem.GetComponent<ViewColumnPosition>();
        // At max level the method returns before anything changes, so the source slot keeps its
        // data.
        if (targetvcp.cpi.isMaxLv())
        {
            Debug.LogError("已经是最大等级");
            return;
        }
        // Without this check, dropping onto the source slot would run clearData and then upLvLogic
        // on the same slot.
        if (targetvcp.position_index == clickvcp.position_index)
        {
            //如果是原来位置，没有变化
            return;
        }
        clickvcp.clearData();
        targetvcp.cpi.upLvLogic(true);
    }

    public void dragUpNotSame(DragItem click,DragItem target)
    {
        Debug.LogError("产生不相同");
        ViewColumnPosition clickvcp = clickDragItem.GetComponent<ViewColumnPosition>();
        ViewColumnPosition targetvcp = target.GetComponent<ViewColumnPosition>();
        // Swaps animal ids through a temporary: if the source holds 3 and the target 5, afterwards
        // the source holds 5 and the target 3.
        int clickAnimalId = clickvcp.cpi.animal_id;
        clickvcp.cpi.setAnimalID(targetvcp.cpi.animal_id);
        targetvcp.cpi.setAnimalID(clickAnimalId);
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_COLUMN, null);
    }
    

    public void checkData()
    {
        Debug.LogError("将视图栏位绑定变量数据");
        ColumnSystem cs = ColumnManager.Instance().getCurColumnSystem();
        // Loops to cs.size() but indexes viewList, so the column system must not report more items
        // than there are views.
        for (int i = 0; i < cs.size(); i++)
        {
            ColumnPositionItem cpi = cs.getColumnItemOfIndex(i);
            ViewColumnPosition vCPosition = viewList[i];
            vCPosition.setData(cpi);
        }
    }

    public void refreshAllColumn(GzEventParam param=null)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].refresh(param);
            viewList[i].checkProduce();
        }
    }

    public void setColumnIndexOfTime(GzEventParam param)
    {
        // The event's int parameter is a slot index and must lie in 0 to viewList.Count - 1.
        viewList[param.getParamOfInt()].resetTime();
    }

    public void reSetColumnProduce(GzEventParam param)
    {
        viewList[param.getParamOfInt()].checkProduce();
    }
    

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        // Keys other than these four are ignored.
        switch (key)
        {
            case GzEventConstant.E_REFRESH_COLUMN:
                refreshAllColumn(eventParam);
                break;
            case GzEventConstant.E_LOGIC_COLUMN_REFRESH_TIME:
                setColumnIndexOfTime(eventParam);
                break;
            case GzEventConstant.E_LOGIC_COLUMN_RESET_PRODUCE:
                reSetColumnProduce(eventParam);
                break;
            case GzEventConstant.E_REFRESH_HEAD:
                refreshHead();
                break;
        }
    }

    

    public void updateOfTime(float delat_time)
    {
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].updateOfTime(delat_time);
        }
    }

    public void initTime()
    {
        // 0.2f is passed as the fallback for FLOAT_VIEW_TIME.
        float start_time = GameConfig.GetValueOfFloat("FLOAT_VIEW_TIME", 0.2f);
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].initStartTime(start_time);
        }
    }

    /// <summary>
    /// 检查当前查看广告获得是否需要更新
    /// </summary>
    public void checkCurSelectAnimalID()
    {
        if (Singleton<GameTempData>.Instance.cur_max_lv >= 6)
        {
            // Below level 6 nothing changes; at cur_max_lv 9, index_lv is 5, so the selected
            // animal is the one at level 5.
            int index_lv = Singleton<GameTempData>.Instance.cur_max_lv - 4;
            ColumnManager.Instance().setCurSelectAnimalID(AnimalDictSystem.Instance().getAnimalItemOfLv(index_lv).ani_id);
        }
    }

    public void refreshAll()
    {
        showBuy();
        viewCoin.refreshAll();
        refreshAllColumn(null);
        mainBtnGroup.refreshAll();
        refreshHead();
        
    }

    public void showSell()
    {
        mainBtnGroup.setSell(true);
        mainBtnGroup.btn_buy.gameObject.SetActive(false);
        mainBtnGroup.btn_sell.gameObject.SetActive(true);
        mainBtnGroup.btn_ad_get_gold.gameObject.SetActive(false);
        ViewColumnPosition vcp = clickDragItem.GetComponent<ViewColumnPosition>();
        int id = vcp.cpi.animal_id;
        string val = AnimalDictSystem.Instance().getAnimalItemOfID(id).sell;
        // The sell price comes from the animal dictionary as a string and is formatted by
        // StringMath.getShowString before display.
        mainBtnGroup.lbl_sell_value.text = StringMath.getShowString(val);
    }

    public void showBuy()
    {
        mainBtnGroup.setSell(false);
    }

    public static ViewColumnSystem instance = null;

    public void openUI()
    {
        gameObject.SetActive(true);
    }

    public void closeUI()
    {
        gameObject.SetActive(false);
    }

    public void reShow()
    {
        Debug.LogError("column reShow");
        // The offline coin check runs once per flag, because the flag is cleared straight after.
        if (Singleton<GameTempData>.Instance.isShowOffLine())
        {
            GameVarOtherData.Instance().checkOffLineCoin();
            Singleton<GameTempData>.Instance.clearShowOffLine();
        }
    }

    public void refreshHead()
    {
        // A null headTexture leaves the current texture in place.
        if (Singleton<GameTempData>.Instance.headTexture != null)
        {
            ui_head.mainTexture = Singleton<GameTempData>.Instance.headTexture;
        }
    }

    public void setFirstShow()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("准备首次显示 ");
        for (int i = 0; i < viewList.Count; i++)
        {
            ViewColumnPosition vcp = viewList[i];
            sb.append("第" + i + "个" + vcp.cpi.hasAnimal());
            if (vcp.cpi.hasAnimal())
            {
                // Staggers start times by 0.2 per slot, and only for slots with an animal: with
                // cur_interval_time 10, slot 3 gets 9.4.
                vcp.cur_intervaltime = Singleton<GameTime>.Instance.cur_interval_time - i * 0.2f;
            }
        }
    }
}

/*
 * Links task definitions to per-player task state. GameTaskDictSystem groups definitions under a
 * system type, and GameTaskVarItem finds its definition through GameTaskDictManager, by task_type
 * and then task_id. Progress events enter GameTaskVarSystem.addProgressOfDayTask, which advances
 * matching items and passes changed ones to GameLogic. When an item reaches its maximum, its state
 * changes and refresh events go out through GzEventManager; sign tasks are rewarded at once. Sign
 * systems also track a current day index, which isComplete and hasCompleteTask use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The key is task_system_type, so a manager can look a system up by task type.
/// </summary>
public class GameTaskDictSystem : ABS_SystemOfVectorOfLongT<GameTaskDictItem>, ABS_SystemItemDataOfLong
{
    public int task_system_type; 
    public GameTaskDictSystem()
    {
    }

    public long getKey()
    {
        return task_system_type;
    }

    public string getMessage()
    {
        return getBaseMessage();
    }
}
 /// <summary>
 /// 变量就很简单了，只有id,taskType,进度，状态，数据 五个东西
 /// </summary>
public class GameTaskVarItem : ABS_SystemItemDataOfLong
{
    public int task_id;//唯一ID
    public int task_type;//任务类型
   
    public int task_cur_progress = 0;//返回进度 比如 签到第1天 
    public int task_sta = 0;//0 未做任务 1完成且为领取 2 领取完成

    public string sign_data = string.Empty;//任务签到时间


    public long getKey()
    {
        return task_id;
    }

    /// <summary>
    /// The definition is checked first so that a missing one produces a message instead of a
    /// dereference of null.
    /// </summary>
    public string getMessage()
    {
        if (getDictItem()==null)
        {
            Debug.LogError("第" + task_id + "个任务不存在");
            return "第" + task_id + "个任务不存在";
        }


        return "任务ID" + task_id + "进度" + task_cur_progress + "/" + getDictItem().progressMaxValue + "状态" + task_sta +"任务名" +getDictItem().task_name+" : 任务子类型"+ getDictItem().task_sub_type;
    }
    
    /// <summary>
    /// Runs a new lookup on every call, first by task_type to pick the system and then by task_id
    /// inside it; every method here that reads definition data repeats it.
    /// </summary>
    public GameTaskDictItem getDictItem()
    {
        return GameTaskDictManager.Instance().getTaskDictSystemOfType(task_type).getItemOfKey(task_id);
    }

    public int getTaskSta()
    {
        return task_sta;
    }

    /// <summary>
    /// Daily tasks advance one step up to progressMaxValue: with max 3, progress 2 becomes 3 and
    /// returns true, but at 3 the call returns false. Other types jump from 0 straight to the
    /// maximum once, and any nonzero progress returns false.
    /// </summary>
    public bool addProgress()
    {
        if (task_type==GameTaskConstant.TT_DAY)//日常任务
        {
            if (task_cur_progress < getDictItem().progressMaxValue)
            {
                task_cur_progress++;
                checkTaskStaOfProgress();//检查国务状态
                return true;
            }
            else
            {
                return false;
            }
        }
        else//游戏任务只允许完成一遍
        {
            if (task_cur_progress==0)
            {
                task_cur_progress = getDictItem().progressMaxValue;
                checkTaskStaOfProgress();

                return true;
            }
            else
            {
                return false;

            }
        }
        
    }

    /// <summary>
    /// At or above the maximum, sign tasks are marked signed and rewarded at once, while other
    /// tasks become claimable. The red-dot event fires on every completion; the other two events
    /// fire only when triggerRefresh is true.
    /// </summary>
    public void checkTaskStaOfProgress(bool triggerRefresh = true)
    {

        if (task_cur_progress>= getDictItem().progressMaxValue)
        {
            if (isSignTask())
            {
                setGetOverOfSign();
            }
            else
            {
                setCanGet();
            }
            if (triggerRefresh)
            {
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_TASK_HAS_COMPLETE, null);//触发领取事件
            }
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_RED, null);//检查任务小红点是否显示
        } 
        if (triggerRefresh)
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_TASK, null);//每次改变进度之类 触发数据改变
        }
    }

    public bool isSignTask()//是否是签到任务
    {
        return task_type == GameTaskConstant.TT_SIGN;
    }

    /// <summary>
    /// Marks the task claimed and grants the reward only when getReward is true; E_REFRESH_TASK
    /// fires in either case.
    /// </summary>
    public void setGetOverOfTask(bool getReward =false)
    {
        task_sta = GameTaskConstant.TS_GET_OVER;
        if (getReward)
        {
            getTaskReward();
        }
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_TASK, null);//每次改变进度之类 触发数据改变
    }

    /// <summary>
    /// The reward category comes from the definition's task_type, and an unmatched type leaves it
    /// at 0 (CGT_NULL). The event parameter carries task_id through to GameLogic.
    /// </summary>
    public void getTaskReward()//领取奖励 某个编号的任务领取奖励
    {


        Debug.LogError("设置任务 为领取完成++++++++++++++++++++++++++++++++++++++++++++++++++++++++");

        int getRewardType = 0;
        switch (getDictItem().task_type)
        {
            case GameTaskConstant.TT_DAY://日常任务 挑战 某个系统
                getRewardType = GameConstant.CGT_DAY_TASK;
                break;
            case GameTaskConstant.TT_GAME://游戏成就
                getRewardType = GameConstant.CGT_GAME_TASK;
                break;
            case GameTaskConstant.TT_SIGN://签到
                getRewardType = getDictItem().index+ GameConstant.CGT_SIGN_1;
                break;
        }
        GzEventParam gep = new GzEventParam(null, null);
        gep.task_id = task_id;
        Singleton<GameLogic>.Instance.GetRewardOfTask(getDictItem().getRewardItem(), getRewardType, gep);
         
        

    }

    public void setGetOverOfSign()
    {
        Debug.LogError("设置已签到" + task_id );
        // The state is set to signed before the reward is granted.
        task_sta = GameTaskConstant.SS_SIGN;
        getTaskReward();
    }

    public void setCanGet()
    {
        task_sta = GameTaskConstant.TS_COMPLETE;
    }

    public void setGetOverAndADOverOfSign(bool triggerEvent = false)
    {
        Debug.LogError("设置已签到,并看过广告" );
        task_sta = GameTaskConstant.SS_SIGN_OVER;
        if (triggerEvent)
        {

        }
    }



    public bool canSign()//当前可签到
    {
        return task_sta == GameTaskConstant.SS_NO_SIGN;
    }

    /// <summary>
    /// A sign task counts as complete only while it is unsigned and its definition index equals the
    /// system's current sign day index; any other task must be in TS_COMPLETE.
    /// </summary>
    public bool isComplete()
    {
        if (task_type == GameTaskConstant.TT_SIGN)//是否是签到任务
        {
            return task_sta == GameTaskConstant.SS_NO_SIGN && GameTaskVarManager.Instance().getTaskVarOfSignSystem().getCurDaySignIndex() == getDictItem().index;
            //当前签到任务时
        }
        else
        {
            return task_sta == GameTaskConstant.TS_COMPLETE;
        }

    }

    public bool isDayTask()//日常任务
    {
        return task_type == GameTaskConstant.TT_DAY;
    }

    public bool isGameTask()//成就任务
    {
        return task_type == GameTaskConstant.TT_GAME;
    }
}


/// <summary>
/// The key is task_type, one system per task type.
/// </summary>
public  class GameTaskVarSystem : ABS_SystemOfVectorOfLongT<GameTaskVarItem>,ABS_SystemItemDataOfLong
{
    public int task_type;

    /// <summary>
    /// This is a position in this system's item list, not a task_id; getCurSignItem reads the item
    /// at that position.
    /// </summary>
    private int curSignIndex;

    public GameTaskVarSystem()
    {
        
    }

    public long getKey()
    {
        return task_type;
    }
    public string getMessage()
    {
        return getBaseMessage();
    }

    /// <summary>
    /// Every item whose definition sub type matches is advanced, not just the first one. The
    /// StringBuffer only collects trace text and is not printed here.
    /// </summary>
    public void addProgressOfDayTask(int taskType)
    {
        bool hasDone = false;
        GameTaskVarItem varItem;

        StringBuffer sb = new StringBuffer();
        sb.append("触发任务 taskSubType " + taskType+"事件");
        bool canChange = false;
        for (int i = 0; i < size(); i++)
        {
            varItem =getItemOfIndex(i);

            if (varItem.getDictItem().task_sub_type== taskType)
            {
                sb.append("找到第" + i + "个变量任务 "+varItem.task_id);
                sb.append("常量信息是" + varItem.getDictItem().getMessage());
                sb.append("当前进度是" + varItem.task_cur_progress);

                canChange = varItem.addProgress();
                sb.append("是否改变" + canChange);

                sb.append("触发了 现在进度为" + varItem.task_cur_progress + " : " + varItem.getDictItem().progressMaxValue);
           
                hasDone = true;

                // Only items whose progress actually changed are passed to GameLogic.
                if (canChange)
                {
                    Singleton<GameLogic>.Instance.gameLogicOfChangeTask(varItem);//object指的是 OGameTaskItem
                }
            }
        }

        if (hasDone)
        {
          
        }
        else
        {
            sb.append("没有触发到具体事件");


        }
    }

    //--------------只有签到日常任务的时候有效---------------以下-------------
    public GameTaskVarItem getCurSignItem()//当前的签到任务 
    {
        return getItemOfIndex(curSignIndex);
    }
    public int getCurDaySignIndex()
    {
        return curSignIndex;
    }
    public void setCurDaySignIndex(int index)
    {
        curSignIndex = index;
    }

    /// <summary>
    /// Resets every day to unsigned, stamps each with the server time in ticks as a string, and
    /// moves the current day back to 0.
    /// </summary>
    public void clearSignData()//清除签到数据
    {
        for (int i=0;i<size();i++)
        {
            getItemOfIndex(i).task_sta = GameTaskConstant.SS_NO_SIGN;
            getItemOfIndex(i).sign_data =Singleton<GameVarData>.Instance.serverDateTime.Ticks.ToString();
        }

        setCurDaySignIndex(0);

    }

    /// <summary>
    /// Both arguments are clamped to the list size. With 7 items, setSignDay(9, 9) marks all 7 days
    /// signed and sets the index to 6; a dayCount of 0 or less marks none.
    /// </summary>
    public void setSignDay(int dayCount,int curDayIndex)
    {
        if (dayCount>= size())
        {
            dayCount = size();
        }
        if (curDayIndex>= size())
        {
            curDayIndex = size() - 1;
        }
        for (int i = 0; i <dayCount; i++)
        {
            getItemOfIndex(i).task_sta = GameTaskConstant.SS_SIGN;
            getItemOfIndex(i).sign_data = Singleton<GameVarData>.Instance.serverDateTime.Ticks.ToString();

        }

        setCurDaySignIndex(curDayIndex);
    }

    //--------------只有签到日常任务的时候有效---------------以上-------------





    public bool hasCompleteTask()//有任务可以完成
    {
        // Sign systems check only the item at curSignIndex, through canSign; other systems return
        // true at the first complete item.
        if (task_type == GameTaskConstant.TT_SIGN)//是否是签到任务
        {
            return getCurSignItem().canSign();
        }
        else
        {
            for (int i = 0; i < size(); i++)
            {
                if (getItemOfIndex(i).isComplete())
                {
                    return true;
                }
            }

        }
       
        return false;
    }

    /// <summary>
    /// Returns the first item whose definition has this sub type, or null when none does.
    /// </summary>
    public GameTaskVarItem  getTaskVarItemOfSubKey(int task_Sub_Key)//找到子类 为XS的项
    {
        for (int i = 0; i < size(); i++)
        {
            if (getItemOfIndex(i).getDictItem().task_sub_type == task_Sub_Key)
            {
                return getItemOfIndex(i); 
            }
        }

        return null;
    }

    /// <summary>
    /// Makes two passes, so complete items come first and then the rest, each group in list order.
    /// </summary>
    public List<GameTaskVarItem> getShowTaskOfOrderBy()
    {
        List<GameTaskVarItem> result = new List<GameTaskVarItem>();//返回 true的任务是已完成的
        for (int i = 0; i < size(); i++)
        {
            if (getItemOfIndex(i).isComplete())
            {
                result.Add(getItemOfIndex(i));
            }
        }
        for (int i = 0; i < size(); i++)
        {
            if (!getItemOfIndex(i).isComplete())
            {
                result.Add(getItemOfIndex(i));
            }
        }


        
        return result;
    }
}

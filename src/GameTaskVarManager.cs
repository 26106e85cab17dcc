using System.Collections.Generic;

/// <summary>
/// The player's task state, one GameTaskVarSystem per task type, each item in the same order as
/// its table (sign-in finds a day by index).
/// </summary>
public class GameTaskVarManager : ABS_SystemOfVectorOfLongT<GameTaskVarSystem>
{
    static GameTaskVarManager instance = null;

    public static GameTaskVarManager Instance()
    {
        if (instance == null)
        {
            instance = new GameTaskVarManager();
            instance.init();
        }
        return instance;
    }

    public void init()
    {
        clear();
        GameTaskDictManager dictManager = GameTaskDictManager.Instance();
        for (int i = 0; i < dictManager.size(); i++)
        {
            GameTaskDictSystem dictSystem = dictManager.getItemOfIndex(i);
            GameTaskVarSystem varSystem = new GameTaskVarSystem();
            varSystem.task_type = dictSystem.task_system_type;
            for (int j = 0; j < dictSystem.size(); j++)
            {
                GameTaskVarItem item = new GameTaskVarItem();
                item.task_id = dictSystem.getItemOfIndex(j).task_id;
                item.task_type = dictSystem.task_system_type;
                varSystem.putData(item);
            }
            putData(varSystem);
        }
    }

    public GameTaskVarSystem getTaskDaySystem()
    {
        return getItemOfKey(GameTaskConstant.TT_DAY);
    }

    public GameTaskVarSystem getTaskGameSystem()
    {
        return getItemOfKey(GameTaskConstant.TT_GAME);
    }

    public GameTaskVarSystem getTaskVarOfSignSystem()
    {
        return getItemOfKey(GameTaskConstant.TT_SIGN);
    }

    public bool hasCompleteTask()
    {
        for (int i = 0; i < size(); i++)
        {
            if (getItemOfIndex(i).hasCompleteTask())
            {
                return true;
            }
        }
        return false;
    }

    public string getMessage()
    {
        return getBaseMessage();
    }

    /// <summary>
    /// Copies the server's progress and status onto the daily and achievement tasks with the same
    /// id; nothing is granted here.
    /// </summary>
    public void checkTask(List<Protocol_Data_Task> questList)
    {
        GameTaskVarSystem[] systems = new GameTaskVarSystem[] { getTaskDaySystem(), getTaskGameSystem() };
        for (int i = 0; i < questList.Count; i++)
        {
            for (int j = 0; j < systems.Length; j++)
            {
                GameTaskVarItem item = systems[j].getItemOfKey(questList[i].questId);
                if (item != null)
                {
                    item.task_cur_progress = questList[i].process;
                    item.task_sta = questList[i].status;
                }
            }
        }
    }

    /// <summary>
    /// loginCount is how many days have been signed so far and loginDate ("yyyy-MM-dd") the day of
    /// the last one. The days of the current week already signed are marked, and today is the
    /// next one, or the last one again when it was signed today.
    /// </summary>
    public void checkSign(string loginDate, int loginCount)
    {
        GameTaskVarSystem sign = getTaskVarOfSignSystem();
        bool signedToday = loginCount > 0 && loginDate == System.DateTime.Now.ToString("yyyy-MM-dd");
        int signedDays = signedToday ? (loginCount - 1) % sign.size() + 1 : loginCount % sign.size();
        sign.clearSignData();
        sign.setSignDay(signedDays, signedToday ? signedDays - 1 : signedDays);
    }
}

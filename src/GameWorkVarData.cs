using System;

/// <summary>
/// The part-time job in progress: its id (NOT_WORK when none) and when it ends, in DateTime ticks.
/// </summary>
public class GameWorkVarData
{
    static GameWorkVarData instance = null;

    public int curWorkID = GameConstant.NOT_WORK;
    public long workEndTicks = 0;

    public static GameWorkVarData Instance()
    {
        if (instance == null)
        {
            instance = new GameWorkVarData();
        }
        return instance;
    }

    public void beginWork(int workID)
    {
        curWorkID = workID;
        workEndTicks = DateTime.Now.Ticks + getCurWorkItem().getWorkTimeOfTicks();
    }

    /// <summary>
    /// sec is the time the job still needs, as the server counts it.
    /// </summary>
    public void setWorkCountdown(int sec)
    {
        workEndTicks = DateTime.Now.Ticks + sec * 1000L * 10000L;
    }

    public bool canWork()
    {
        return curWorkID == GameConstant.NOT_WORK;
    }

    public bool isWorkComplete()
    {
        return curWorkID != GameConstant.NOT_WORK && DateTime.Now.Ticks >= workEndTicks;
    }

    public void setNotWork()
    {
        curWorkID = GameConstant.NOT_WORK;
    }

    public GameWorkDictItem getCurWorkItem()
    {
        return GameWorkDictSystem.Instance().getItemOfKey(curWorkID);
    }

    /// <summary>
    /// The time left as "HH:mm:ss".
    /// </summary>
    public string getLastTimeOfShow()
    {
        return TimeTools.getFullTime(new DateTime(Math.Max(0, workEndTicks - DateTime.Now.Ticks)));
    }

    public string getMessage()
    {
        return "当前工作" + curWorkID + "剩余" + getLastTimeOfShow();
    }
}

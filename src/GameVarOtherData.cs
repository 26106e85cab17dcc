/*
 * The three counters do double duty: they are checked against the GameConfig daily caps and also
 * used as row indices into the fly-box and shake tables, so the next box or shake is the row at
 * the current count. newDayLogic zeroes all three together. The offline gold is held as a decimal
 * string, changed only by checkOffLineCoin, which then raises an event.
 */
using System;

/// <summary>
/// 每日数据: fly boxes opened, ads watched and shakes used today (from 200), and offline earnings.
/// </summary>
public class GameVarOtherData
{
    static GameVarOtherData instance;

    public static GameVarOtherData Instance()
    {
        if (instance == null)
        {
            instance = new GameVarOtherData();
        }
        return instance;
    }

    public int curOpenFlyBox;
    public int curShowADCount;
    public int curShakeCount;

    //离线获得的金币
    private string offLineGoldCoin = "0";

    public int getAD_Can_Shou_Count()
    {
        // Example: a cap of 10 with 3 already shown leaves 7.
        return GameConfig.GetOneDayMaxShowRewardCount() - curShowADCount;
    }

    public void addShowAdCount(bool isRecordCount)
    {
        // Only counted ads raise the tally and notify the server; other calls change nothing.
        if (isRecordCount)
        {
            curShowADCount++;
            SendProtocolLogic.SendProtocol_AddADCount();
        }
    }

    public bool canShowFlyBox()
    {
        return curOpenFlyBox < GameConfig.GetMaxFlyBoxCount();
    }

    public GameFlyBoxDictItem getCurFlyBoxItem()
    {
        // With 2 boxes opened, row 2 (the third row) is the one offered next.
        return GameFlyBoxDictSystem.Instance().getItemOfIndex(curOpenFlyBox);
    }

    public void addShowFlyBoxCount()
    {
        curOpenFlyBox++;
    }

    //今天的摇奖 用完为null
    public GameShakeDictItem getCurShakeItem()
    {
        return GameShakeDictSystem.Instance().getItemOfIndex(curShakeCount);
    }

    public bool canShake()
    {
        return curShakeCount < GameConfig.GetMaxShakeCount();
    }

    public bool IsCurShakeAD()
    {
        // Reads lookAD straight off the current shake row, so call it only while a shake row
        // remains.
        return getCurShakeItem().lookAD;
    }

    public int getSurplusShakeCount()
    {
        return GameConfig.GetMaxShakeCount() - curShakeCount;
    }

    public void addShakeCount()
    {
        curShakeCount++;
    }

    //新的一天
    public void newDayLogic()
    {
        curOpenFlyBox = 0;
        curShowADCount = 0;
        curShakeCount = 0;
    }

    /// <summary>
    /// Away at least GetOffLineLogicSec: gold/sec of the board times the seconds away (capped),
    /// then 2100 makes UI_OffLine pay it and open.
    /// </summary>
    public void checkOffLineCoin()
    {
        int offlineTime = Singleton<GameServerData>.Instance.getServer_200_Protocol_UserInfo().offlineTime;
        // A shorter absence keeps the previous amount and fires no event.
        if (offlineTime < GameConfig.GetOffLineLogicSec())
        {
            return;
        }
        // Example: 10 gold a second, 7200 s away capped at 3600, multiplier 2 gives 10 * 3600 * 2
        // = 72000.
        int sec = Math.Min(offlineTime, GameConfig.GetMaxOffLineTimeOfSec());
        string produce = ColumnManager.Instance().getCurColumnSystem().getCurProduceOfSecOfMinOne();
        offLineGoldCoin = StringMath.Multiply(StringMath.Multiply(produce, sec.ToString()), GameConfig.GetOffLineGoldOfSec());
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_OFF_LINE, null);
    }

    public string getOffLineGoldCoin()
    {
        return offLineGoldCoin;
    }

    //看广告再得一份
    public string getOffLineGoldCoinOfAD()
    {
        // Returns the same stored amount as getOffLineGoldCoin.
        return offLineGoldCoin;
    }
}

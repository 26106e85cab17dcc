using UnityEngine;

/// <summary>
/// 栏位管理, 只有一个栏位系统 (GameConstant.MAX_COLUMN)
/// </summary>
public class ColumnManager : ABS_SystemOfVectorOfLongT<ColumnSystem>
{
    /// <summary>
    /// 五猪同场的等级 1..5
    /// </summary>
    public const int DEFAULT_MAX_ANIMAL_COLUMN_LV = 5;

    static ColumnManager instance = null;

    public static ColumnManager Instance()
    {
        if (instance == null)
        {
            instance = new ColumnManager();
            instance.putData(new ColumnSystem());
        }
        return instance;
    }

    public ColumnSystem getCurColumnSystem()
    {
        return getItemOfIndex(0);
    }

    public int getCurSelectAnimalID()
    {
        return Singleton<GameTempData>.Instance.curSelectBuyAnimalID;
    }

    public void setCurSelectAnimalID(int id)
    {
        Singleton<GameTempData>.Instance.curSelectBuyAnimalID = id;
    }

    /// <summary>
    /// Returns true only when the whole-second speed-up time shown on the board changed.
    /// </summary>
    public bool setAccelerateTime(int sec)
    {
        if (GameLocalData.Instance().accelerateTime == sec)
        {
            return false;
        }
        GameLocalData.Instance().accelerateTime = sec;
        return true;
    }

    /// <summary>
    /// catStr is the pen the client sent in 209; null or empty gives twelve empty slots.
    /// </summary>
    public void checkColumnSystemOfServerData(string catStr)
    {
        clear();
        putData(ColumnSystem.Parse(catStr));
    }
}

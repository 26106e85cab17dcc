/*
 * One record of a cat-coin reward, keyed by index. It resolves its reward type to text through
 * GameRewardTypeSystem and formats created as a local date-time string. That string is cached in
 * showTime when it is first needed.
 */
using UnityEngine;


public class GetCatCoinItem : ABS_SystemItemDataOfLong
{
    public int index;
    public string created;
    public int getType;
    public int rewardNum;
    public string showTime = string.Empty;
    
    #region implement
    public int getRewardValue()
    {
        return rewardNum;
    }
    public long getKey()
    {
        return index;
    }
    public string getMessage()
    {
        return "第" + index + "个是" + rewardNum + "方式是" + getType;
    }

    public string getRewardTypeOfString() {
        GameRewardTypeItem _type = GameRewardTypeSystem.Instance().getItemOfKey(getType);
        // An unknown type is logged and gives an empty string instead of a null dereference.
        if (_type == null) {
            Debug.LogError("错误的奖励类型" + getType + ":" + getMessage());
            return string.Empty;
        }
        return GameRewardTypeSystem.Instance().getItemOfKey(getType).str;
    }
    #endregion
    /// <summary>
    /// 检查时间
    /// </summary>
    public void checkTime() {
        try {
            // created must be a whole number. After conversion to client time it is read as
            // DateTime ticks (100-nanosecond units since year 1). A null, non-numeric or
            // out-of-range value leaves showTime empty.
            long _utc = long.Parse(created);

            _utc = TimeTools.getTimeOfClientTime(_utc);
            System.DateTime _dateTime = new System.DateTime(_utc);

            showTime = _dateTime.ToString("yyyy-MM-dd HH:mm");
        } catch (System.Exception) {
            showTime = string.Empty;
        }
    }

    /// <summary>
    /// 显示时间
    /// </summary>
    /// <returns></returns>
    public string getShowDateTime() {
        // The result is cached in showTime. A failed conversion stays empty, so every later call
        // tries again.
        if (showTime.Length == 0) {
            checkTime();
        }
        return showTime;
    }
}

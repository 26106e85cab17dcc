/*
 * A map table row keyed by id. Its unlock and reachability checks compare id against the state
 * held in GameMapVarItem.
 */
using UnityEngine;

public class GameMapDictItem : ABS_SystemItemDataOfLong
{
    public int id;
    public int index;
    public int startLv;
    public string mapName;
    /// <summary>
    /// 奖励描述,固定的奖励显示
    /// </summary>
    public string rewardShow;
    public RewardItem ri = new RewardItem();


    #region implement
    public long getKey()
    {
        return id;
    }
    public string getMessage()
    {
        return "地图ID" + id + " : " + index + " : " + startLv + " : " + ri.getMessage();
    }
    #endregion

    public string getMapName() {
        return mapName;
    }

    public string getDesc() {
        // For example, with startLv 10 the text is "10级猫 已解锁" when the map is unlocked or is the
        // furthest map the player can go to, and "10级猫 未解锁" otherwise.
        string _str = startLv+"级猫";
        if(isUnlock()) {
            _str += " 已解锁";
        }else if(GameMapVarItem.Instance().getCanGoToMaxMapID() == id) {
            _str += " 已解锁";
        } else {
            _str += " 未解锁";
        }
        return _str;

    }
    public string getRewardStr() {
        
        return rewardShow;
    }
    /// <summary>
    /// 该地图是否已经激活
    /// </summary>
    /// <returns></returns>
    public bool isUnlock() {
       // isUnlock compares against the unlocked level, and isCanGo compares against the furthest
       // map the player can go to. A map can pass isCanGo without passing isUnlock.
       return GameMapVarItem.Instance().cur_unlock_map_lv >= id;
    }
    public bool isCanGo() {
        return GameMapVarItem.Instance().getCanGoToMaxMapID() >= id;
    }

}

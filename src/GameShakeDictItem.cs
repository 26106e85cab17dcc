/*
 * A shake reward table row keyed by id, with a flag for watching an ad. getCurRewardItem runs the
 * stored reward through RewardItem.getRewardOfGameLogic.
 */
using UnityEngine;

public class GameShakeDictItem : ABS_SystemItemDataOfLong
{
    public int id;
    /// <summary>
    /// 是否看广告
    /// </summary>
    public bool lookAD;
    public RewardItem ri = new RewardItem();
    public long getKey()
    {
        return id;
    }

    public string getMessage()
    {
        return "ID : " + id + " ,看广告 : " + lookAD + " , 奖励: " + ri.getMessage();
    }
    
    public RewardItem getCurRewardItem() {

        return RewardItem.getRewardOfGameLogic(ri);


    }
}

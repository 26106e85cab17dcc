/*
 * A fly-box table row keyed by id. getReward passes the stored RewardItem through
 * RewardItem.getRewardOfGameLogic instead of returning it as stored.
 */
using UnityEngine;

public class GameFlyBoxDictItem : ABS_SystemItemDataOfLong
{
    public int id;
    public RewardItem ri = new RewardItem();
    public RewardItem getReward() {
        return RewardItem.getRewardOfGameLogic(ri);


    }
    #region implement
    public long getKey()
    {
        return id;
    }

    public string getMessage()
    {
        return "id" + id + " : " + ri.getMessage();
    }
    #endregion
}

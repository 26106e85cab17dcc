/// <summary>
/// Holds one work definition, keyed by id. checkReward splits a "type:value" string, so "2: 500"
/// gives coin_type 2 and rewardValue "500" after trimming; input without a colon throws when
/// parts[1] is read. workTime is in minutes: 30 gives 1800 seconds, and 18,000,000,000 ticks at 100
/// ns each. getDesc shows desc for cat-coin rewards; otherwise it builds text from getReward's
/// value.
/// </summary>
public class GameWorkDictItem : ABS_SystemItemDataOfLong
{
    //表格关联数据---开始---
    public int id = 0;
    public int index = 0;
    public string name;
    public int workTime;
    public string coin_value;
    public int coin_type = GameConstant.BUY_TYPE_GOLD_COIN;
    public string desc =string.Empty;
    public RewardItem ri = new RewardItem();
    //表格关联数据---结束---

    public long getKey()
    {
        return id;
    }

    public string getMessage()
    {
        return "工作ID" + id + "名" + name + "时间" + workTime + "分，奖励" + ri.getMessage();
    }

    public void checkReward(string str)
    {
        string[] parts = str.Split(':');
        coin_type = int.Parse(parts[0]);
        coin_value = parts[1];
        
        ri.rewardType = coin_type;
        ri.rewardValue = coin_value.Trim();
    }

    public  RewardItem getReward()
    {

        return RewardItem.getRewardOfGameLogic(ri);
    }

    public string getSpriteName()
    {
        return "work"+index;
    }

    public string getDesc()
    {
        if (ri.rewardType ==GameConstant.BUY_TYPE_CAT_COIN)
        {
            return desc;
        }
        else
        {
            return "获得"+StringMath.getShowString(getReward().rewardValue) + GameConstant.STR_GAME_COIN_NAME;
        }
        
    }

    public long getWorkTimeOfTicks()
    {
        return workTime * 60L * 1000L * 10000L;
    }

    public long getWorkTimeOfss()
    {
        return workTime * 60L;
    }

  
}

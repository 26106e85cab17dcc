/*
 * A reward made of a coin type and an amount held as text, so that large gold values can go
 * through StringMath. It has helpers to build, parse, copy and display itself.
 * getRewardOfGameLogic returns a copy in which a gold reward's value is multiplied by the current
 * column system's production figure; other types come back unchanged.
 */
using UnityEngine;

/// <summary>
/// 奖励类
/// </summary>
public class RewardItem
{
    /// <summary>
    /// 奖励类型
    /// </summary>
	public int rewardType = 0;
    /// <summary>
    /// 奖励数值
    /// </summary>
	public string rewardValue;
    /// <summary>
    /// 是否可以翻倍 默认可以
    /// </summary>
    public bool canDouble = true;

    /// <summary>
    /// canDouble keeps its default of true.
    /// </summary>
    public static RewardItem GetRewardItem(int type, string value)
    {
        RewardItem ri = new RewardItem();
        ri.rewardType = type;
        ri.rewardValue = value;
        return ri;
    }

    /// <summary>
    /// 解析方法2:1 就是奖励一个宇宙币
    /// </summary>
    /// <param name="str"></param>
    public void parse(string str)
    {
        // Only the first two pieces are used, so "2:1:5" gives type 2 and value "1". A string with
        // no colon makes strs[1] throw.
        string[] strs = str.Split(":"[0]);
		rewardType = int.Parse(strs[0]);
		rewardValue = strs[1];
    }

   

    public int getRewardValueOfInt()
    {
        return int.Parse(rewardValue);
    }

    public string getMessage()
    {
        return "奖励"+GameConstant.GetCoinName(rewardType)+ rewardValue;
    }


	public RewardItem getCopy()
	{
		RewardItem ri = new RewardItem ();
		ri.rewardType = rewardType;
		ri.rewardValue = rewardValue;
		ri.canDouble = canDouble;
		return ri;
	}


    /// <summary>
    /// 求算封顶值
    /// </summary>
    /// <param name="ri"></param>
    /// <returns></returns>
    public static RewardItem getRewardOfGameLogic(RewardItem ri)
    {
        // Works on a copy, so the caller's item is never changed.
        RewardItem copy = ri.getCopy();
        if (ri.rewardType == GameConstant.BUY_TYPE_GOLD_COIN) {
            string produce = ColumnManager.Instance().getCurColumnSystem().getCurProduceOfSecOfMinOne();
            // For example, a value of "30" and a production of "5" give "150".
            copy.rewardValue = StringMath.Multiply(ri.rewardValue,produce);
        }

        return copy;
    }

    public string getRewardIcon()
    {
        if (rewardType == GameConstant.BUY_TYPE_CAT_COIN)
        {
            return "icon_big_cat";
        }
        else
        {
            return "icon_big_gold";
        }
    }

  
    public string getRewardOfShow()
    {
        // Only cat coin is shown raw; every other type goes through StringMath.getShowString.
        if (rewardType == GameConstant.BUY_TYPE_CAT_COIN)
        {
            return rewardValue;
        }
        else
        {
            return StringMath.getShowString(rewardValue);
        }
    }

    public string getRewardOfShowAndCoinName()
    {
        if (rewardType == GameConstant.BUY_TYPE_CAT_COIN)
        {
            return rewardValue + GameConstant.STR_CAT_COIN_NAME;
        }
        else
        {
            return StringMath.getShowString(rewardValue) + GameConstant.STR_GAME_COIN_NAME;
        }
    }



}

/*
 * Holds the task constants and the task dictionary row. GameTaskConstant defines the task kinds,
 * sign-in and task statuses, and the sub-type codes. GameTaskDictItem is keyed by task_id and
 * works out its reward icon, its display value and its RewardItem from reward_coin_type.
 */
using UnityEngine;

public class GameTaskConstant
{
    public const int NO_TASK_ID = -1;

    public const int TT_DAY = 0;
    public const int TT_GAME = 1;
    public const int TT_SIGN = 2;
    /// <summary>
    /// taskName and taskValue each have ten entries and are read by position together.
    /// </summary>
    public static string[] taskName = {"合成新等级","合成3个动物","打开宝箱","买动物","看视频","五猪同场","动物满","回收动物","看离线视频","每日登录"};
    public static int[] taskValue = {1,3,3,5,10,1,1,3,3,1};
    /// <summary>
    /// The sign-in status values skip 3.
    /// </summary>
    public const int
        SS_NO_SIGN      = 0,
        SS_SIGN         = 1,
        SS_SIGN_OVER    = 2,
        SS_NOT_DAY      = 4;

    public const int
        TS_NO_COMPLETE      = 0,
        TS_COMPLETE         = 1,
        TS_GET_OVER         = 2;
    public const int
        TTS_NULL = 0,   //空
        TTS_NEW_LV = 1,   //新等级
        TTS_COMBO_ANIMAL = 2,   //合成动物
        TTS_OPEN_BOX = 3,   //打开宝箱
        TTS_BUY_ANIMAL = 4,   //购买动物
        TTS_REWARD_AD = 5,   //广告完成
        TTS_ANIMAL_1_5 = 6,   //一猪，五猪
        TTS_FULL_COLUMN = 7,   //动物满
        TTS_RECOVERY = 8,   //回收动物
        TTS_OFF_LINE_AD = 9,   //离线广告
        TTS_LOGIN = 10;  //登录
}
public class GameTaskDictItem : ABS_SystemItemDataOfLong
{
    public int task_id;
    public int index;
    public string task_name;
    /// <summary>
    /// 游戏还是每日
    /// </summary>
    public int task_type;
    public int task_sub_type;
    public string reward;
    public int reward_coin_type;
    public string reward_value;
    public bool canAD;
    /// <summary>
    /// 进度信息
    /// </summary>
    public int progressMaxValue = 1;
    public string desc = string.Empty;




    public long getKey()
    {
        return task_id;
    }

    public string getMessage()
    {
        return "任务ID " + task_id + " : " + task_name+"类型"+task_type+":"+task_sub_type+"最大进度"+progressMaxValue + " 奖励 " + reward;
    }

    public string getCoinSpriteName() {
        // Only cat-coin rewards use the "cat_coin" sprite. Every other coin type falls back to
        // "gold_coin".
        if(reward_coin_type == GameConstant.BUY_TYPE_CAT_COIN) {
            return "cat_coin";
        }
        return "gold_coin";
    }
    public string getShowRewardValue() {
        // A cat-coin reward shows reward_value exactly as stored. Any other type is formatted from
        // the value after game logic has been applied.
        if(reward_coin_type == GameConstant.BUY_TYPE_CAT_COIN) {
            return reward_value.ToString();
        }
        return StringMath.getShowString( getRewardItem().rewardValue);
    }
    public RewardItem getRewardItem() {
        // A cat-coin reward is returned as read from the table. Any other type is also passed
        // through getRewardOfGameLogic.
        if(reward_coin_type == GameConstant.BUY_TYPE_CAT_COIN) {
            return RewardItem.GetRewardItem(reward_coin_type, reward_value);
        } else {
            RewardItem _item = RewardItem.GetRewardItem(reward_coin_type, reward_value);
            return RewardItem.getRewardOfGameLogic(_item); 
        }
    }
}

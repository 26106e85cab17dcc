/*
 * Static accessors over a keyed table of config items held in the singleton's map. Each typed
 * getter looks up a string key and returns that item's parsed value, or the caller's fallback when
 * the lookup yields null. Several getters ignore the table and return fixed numbers. Two getters
 * check switches on the GzTest singleton first and return test values when those switches are on.
 */
using UnityEngine;

public class GameConfig : Singleton<GameConfig>
{

    public const string DEFAULT_CAT_COIN = "DEFAULT_CAT_COIN";
    public const string DEFAULT_GOLD_COIN = "DEFAULT_GOLD_COIN";

    /// <summary>
    /// UP_LV_PERCENT_CAT and up_lv_catcoin_coefficient hold the same key string, so both read the
    /// same config entry.
    /// </summary>
    public const string UP_LV_PERCENT_CAT = "up_lv_catcoin_coefficient";


	/// <summary>
	/// 充值比例
	/// </summary>
	public const string exchange_rmb = "exchange_rmb";
	/// <summary>
	/// 猫粮生产间隔
	/// </summary>
	public const string up_lv_catcoin_coefficient = "up_lv_catcoin_coefficient";


	/// <summary>
	/// 普通动物产出间隔时间
	/// </summary>
	public const string TIME_DEFAULT_GET_GAME_COIN_INTERVAL_TIME = "TIME_DEFAULT_GET_GAME_COIN_INTERVAL_TIME";

	/// <summary>
	/// 加速产出间隔时间
	/// </summary>
	public const string TIME_ACCELERATE_GET_GAME_COIN_INTERVAL_TIME = "TIME_ACCELERATE_GET_GAME_COIN_INTERVAL_TIME";

   /// <summary>
   /// Read by GetShowGoldBuyLvParam and GetShowCatBuyLvParam, which fall back to 3 and 2 when the
   /// key is absent.
   /// </summary>
   public const string SHOP_BUY_GOLD_COIN_LV= "SHOP_BUY_GOLD_COIN_LV";

   public const string SHOP_BUY_CAT_COIN_LV = "SHOP_BUY_CAT_COIN_LV";



	/// <summary>
	///  提示（飘窗）持续时间
	/// </summary>
	public const string FLOAT_VIEW_TIME = "FLOAT_VIEW_TIME";

	/// <summary>
	/// 每天最大猫粮个数
	/// </summary>
	public const string DAY_CAT_COIN_MAX = "cash_up";

	/// <summary>
	/// 离线待机时间（广告）
	/// </summary>
	public const string OFF_LINE_LOGIC_TIME = "offline_time";

	/// <summary>
	/// 普通动物价值时间间隔
	/// </summary>
	public const string UPDATE_GOLD_COIN_TIME = "coin_update";

	/// <summary>
	/// 离线最大存储时间（广告）
	/// </summary>
	public const string OFF_LINE_MAX_TIME = "offline_up";

	/// <summary>
	///  免费升级动物最大数量（广告）
	/// </summary>
	public const string FREE_LEVELUP_COUNT = "free_levelup_time";


	/// <summary>
	///  非每日任务广告最大观看次数
	/// </summary>
	public const string AD_SHOW_MAX_COUNT = "ad_time_up";





    /// <summary>
    /// Every static getter goes through Instance.map, so a lookup only finds values after this map
    /// has been filled.
    /// </summary>
    public DefaultSystemOfMap map = new DefaultSystemOfMap();

    /// <summary>
    /// Returns the item's raw string value, or defaultValue when the key is not found; defaultValue
    /// is null unless the caller passes one.
    /// </summary>
    public  static string GetValueOfString(string key, string defaultValue = null)
    {
        var item = GetGameConfigOfKey (key);
        if (item != null)
        {
            UnityEngine.Debug.LogError("gci == null" + (item == null) + " key is " + key); 

            return item.getValue();
           
        }

        return defaultValue;
    } 


    /// <summary>
    /// A null lookup result passes through the cast as null, but a stored item of another type
    /// makes the explicit cast throw InvalidCastException.
    /// </summary>
    public static GameConfigItem GetGameConfigOfKey(string key)
    { 
        return 
            (GameConfigItem)(Singleton<GameConfig>.Instance.map.getSystemItemDataOfKey(key));
    }


    /// <summary>
    /// For example, GetValueOfInt("offline_up", 43200) returns 43200 when no item has that key,
    /// otherwise the item's own integer.
    /// </summary>
    public static int GetValueOfInt(string key, int defaultValue = 0)
    {
        var item = GetGameConfigOfKey(key);
        if (item != null)
        {
            return item.getValueOfInt(); 
        }

        return defaultValue;
    }

    public static float GetValueOfFloat(string key, float defaultValue = 0)
    {
        var item = GetGameConfigOfKey(key);
        if (item != null)
        {
            return item.getValueOfFloat();
        }

        return defaultValue;
    }



   



   


    //金币 解锁开启 在解锁第多少列时
	public static int GetShowGoldBuyLvParam()
	{
		return GetValueOfInt(SHOP_BUY_GOLD_COIN_LV, 3);
	}

    /// <summary>
    /// 猫粮 解锁开启 在解锁第多少列时
    /// </summary>
    /// <returns></returns>
    public static int GetShowCatBuyLvParam()
    {
		return GetValueOfInt (SHOP_BUY_CAT_COIN_LV, 2);
    }



	

   
    /// <summary>
    /// Fixed at 300 and not read from config, like the next getter.
    /// </summary>
    public static int GetAccelerateTimeOfAD()
    {
        return 300;

    }

    public static int GetAccelerateOfCatCoin()
    {
        return 300;

    }

    /// <summary>
    /// 加速的时间
    /// </summary>
    /// <returns></returns>
    public static int GetAccelerateTimeOfCat()
    {
        return 60;
    }

    /// <summary>
    /// 计算多少有秒以下可以离线
    /// </summary>
    /// <returns></returns>
    public static long GetOffLineLogicSec()
    {
        // With the GzTest switch TEST_OFF_LINE_TIME on, the threshold drops to 1 second; otherwise
        // it is the offline_time entry, falling back to 300.
        if (Singleton<GzTest>.Instance.TEST_OFF_LINE_TIME)
        {
            return 1;
        }

		return GetValueOfInt(OFF_LINE_LOGIC_TIME, 300);
    }
    /// <summary>
    /// 计算多少秒以下可以离线 应该是个常参
    /// </summary>
    /// <returns></returns>
    public static string GetOffLineGoldOfSec()
    {
        // Returns the string "1", not a number, and reads no config.
        return  "1";
    }

    /// <summary>
    /// 一天最大的奖励次数 比如金币 强化 时间 猫币
    /// </summary>
    /// <returns></returns>
    public static int GetOneDayMaxShowRewardCount()
    { 
        // Falls back to 0 when ad_time_up is missing, so the daily count is then zero.
        return GetValueOfInt(AD_SHOW_MAX_COUNT,0);
    }


    public static int GetMaxOffLineTimeOfSec()
    {
        // The fallback of 43200 seconds is 12 hours.
        return GetValueOfInt(OFF_LINE_MAX_TIME, 43200); 
    }

    /// <summary>
    /// 猫咪技能晃动的值
    /// </summary>
    /// <returns></returns>
    public static int GetCatShakeValue()
    {
        return 100;
    }

    public static int GetMaxShakeCount()
    {
        return 10;
    }

    public static int GetMaxFlyBoxCount()
    {
        return 10;
    }
    


    public static int GetDayCatCoinMaxValue()
	{
		return GetValueOfInt (DAY_CAT_COIN_MAX, 10000);
    }

    //自动保存 自动更新
    public static int GetAutoSaveToServerTime()
    { 
		// GameTime.autoSaveToServerLogic compares its accumulated seconds with this value every
		// frame, so with the fallback of 10 a save runs about every 10 seconds.
		return GetValueOfInt(UPDATE_GOLD_COIN_TIME,10); 
    }

   public static int GetComboAnimalDoubleLvMaxCount()
    {
		return GetValueOfInt(FREE_LEVELUP_COUNT,5); 
	}


    public static int GetAD_WaitTime()
    {
        // The GzTest switch TEST_AD_WAIT_SHOW_CLOSE cuts the wait to 0; otherwise it is 3.
        if (Singleton<GzTest>.Instance.TEST_AD_WAIT_SHOW_CLOSE)
        {
            return 0;
        }
        return 3;
    }



    public static int GetInviteValueOfSelf()
    {
        return 1000;
    }

    public static int GetInviteValueOfFriend()
    {
        return 1000;
    }

    public static int GetInviteCodeLen()
    {
        return 6;
    }

    public static int GetComboDoubleLvRandomValue()
    {
        return 6;//6分之1几率
    }

    public static int GetWWWSigningMaxWaitCount()
    {
        return 5;//重连接服务器失败后
    }
}

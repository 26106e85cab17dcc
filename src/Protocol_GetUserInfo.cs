using System.Collections.Generic;

/*
    获取用户信息
*/
public class Protocol_GetUserInfo : BaseProtocolContent
{
    /// <summary>
    /// User info payload; null if the reply has no data.
    /// </summary>
    public Protocol_Data_UserInfo data;
}

public class Protocol_Data_UserInfo
{
    public int cardFlag;//排队签名标记
    public string catStr;
    /// <summary>
    /// Coins come as a string, unlike the int catCoin.
    /// </summary>
    public string coin;
    public int catCoin;//猫币
    public int catCoinGet;
    public int catCoinGetToday;//今日领取猫币
    public int loginCount;//登陆次数
    public string loginDate;//登陆时间
    public int flyBoxCount;//飞行盒子
    public int areaCoinCount;//金币地图
    public int areaCatCoinCount;//猫币地图
    public int adCount;//广告次数
    public int eggAdCount;//广告猫蛋
    public int workId;//当前工作
    public int workCountdown;//工作间隔
    public int animalLv;//当前最高等级
    public int mapLv;//当前解锁地图
    public string lastHeartRequest;//上次心跳
    public int offlineTime;
    public int upgradeCount;//升级执行次数
    /// <summary>
    /// 0 means locked and 1 means unlocked.
    /// </summary>
    public int firstOrder;//第一次可兑换字母码 0：未解锁 1：已解锁
    public string inviteCode;//邀请码
    public int inviteCount;//累计邀请人数: 已领取奖励的人数
    /// <summary>
    /// 0 means not claimable, 1 means claimable and 2 means claimed.
    /// </summary>
    public int inviteRewardFlag;//累计奖励金币 0未领取1可领取2已领取

    /// <summary>
    /// Both lists start empty so callers can iterate them without a null check.
    /// </summary>
    public List<Protocol_Data_Task> questList = new List<Protocol_Data_Task>();
    public List<GetCatCoinItem> rewardRecordList = new List<GetCatCoinItem>();
}

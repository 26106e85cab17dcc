/*
 * Compile-time on/off switches for log categories, one bool per area such as protocol traffic,
 * ads, coins or tasks. Being const, a switch can only be changed in source, and the change applies
 * to every user of the class.
 */
using UnityEngine;

public class GzLog {
    /** 错误日志 */
    public const bool LOG_ERROR_TRACE = true;
    /** 猫币广告日志 */
    public const bool LOG_ACC_EFFECT= false;
    /// <summary>
    /// Of the switches here, error traces, third-party signing, and protocol send, receive and
    /// handling logs are on; all others are off.
    /// </summary>
    public const bool LOG_TASK = false;
    public const bool LOG_HEAD = false;
    public const bool LOG_TRIGGER_EVENT = false;
    public const bool LOG_SIGNING_THE_THIRD_PARTY= true;
    public const bool LOG_UI = false;
    public const bool LOG_LOCAL_DATA = false;
    public const bool LOG_UNLOCK_ANIMAL = false;

    //登录相关
    public const bool LOG_LOGIN_SERVER = false;
    //协议消息
    public const bool LOG_PROTOCOL_SEND = true;
    /// <summary>
    /// Send and receive are switched separately, so either direction can be traced on its own.
    /// </summary>
    public const bool LOG_PROTOCOL_RECEIVE = true;
    /** 处理协议的逻辑 */
    public const bool LOG_PROTOCOL_HANDLE = true;

    //竖大礼包相关的log
    public const bool LOG_FLY_BOX = false;

    //所有的摇一摇日志总开关
    public const bool LOG_SHAKE = false;
    //解锁地图相关的日志
    public const bool LOG_MAP = false;
    //金币更新相关的XLog
    public const bool LOG_COIN = false;
    //历练任务相关的显示
    public const bool LOG_WORK = false;
    //离线任务相关的显示
    public const bool LOG_OFF_LINE = false;
    //签到相关的逻辑
    public const bool LOG_SIGN = false;
    //红点类
    public const bool LOG_RED = false;
    //时射那个,总合的解锁等级的逻辑都会打印,用来,测验是不是有我们不知道的等级被发送过来了
    public const bool LOG_LOGIC_NEW_LV = false;
    //广告的日志
    public const bool LOG_AD = false;
    //商店的日志
    public const bool LOG_SHOP = false;
    //列表的日志
    public const bool LOG_COLUMN = false;
    //读取数据的日志
    public const bool LOG_GAME_VAR_DATA = false;

    public const bool LOG_DICT = false;
    //点击New et的日志
    public const bool LOG_BUY = false;
    //LOG 获取数据 传给服务器的数据
    public const bool LOG_SAVE_LOCAL = false;
}

/*
 * A static holder of compile-time on/off flags and of titled log category strings. Each getter
 * joins the shared asterisk prefix from getLogTitle to a category name, either written inline or
 * held in the private static readonly fields at the end. The flags are const bool values grouped
 * by region, and the categories are kept apart only by their names.
 */
using UnityEngine;

public class LogManage
{

    #region 类型

    #region 日志

    /// <summary>
    /// Being const, each flag is copied into the code that reads it. A test such as if
    /// (LogManage.SHOW_BUG) becomes a constant condition, the compiler drops the false branch, and
    /// changing a value needs a rebuild of every assembly that reads it.
    /// </summary>
    public const bool LOG_CUE_POINT = false;

    public const bool SHOW_BUG = false;

    public const bool SHOW_MOB_SDK_LOG = false;

    public const bool LOG_ESPECIAL_ERROR = false;

    public const bool SHOW_BATTLE_GOD_LOG = false;

    public const bool LOG_CROWDFUNDING = false;

    public const bool SHOW_BATTLE_STA = false;

    /// <summary>
    /// Set to true, so any branch guarded by this flag is compiled in.
    /// </summary>
    public const bool SHOW_COLLECTION_DUMPLING = true;

    public static string getUnity()
    {
        // Joins the prefix to a static readonly field declared further down. Static field
        // initializers run before the first use of a static member, so the field is set by the
        // time this runs.
        return getLogTitle() + unityLog;
    }

    public static string getScriptLostLog()
    {
        return getLogTitle() + scriptLostLog;
    }

    public static string getServerErrorLog()
    {
        return getLogTitle() + serverErrorLog;
    }

    public static string getRoleDictate()
    {
        // Joins the prefix to the name written inline, giving "***********角色指令".
        return getLogTitle() + "角色指令";
    }

    public static string getMainRoleLog()
    {
        return getLogTitle() + "游戏主角";
    }

    public static string getMoveLog()
    {
        return getLogTitle() + "移动日志";
    }

    public static string getProtocolLog()
    {
        return getLogTitle() + "协议";
    }


    public static bool ShowLog()
    {
        // Returns the constant false, so any caller branching on it always takes the false path.
        return false; // 是否关闭日志
    }

    public static string getRoleSta()
    {
        return getLogTitle() + "角色状态";
    }

    public static string getEffectLog()
    {
        return getLogTitle() + "效果日志";
    }

    public static string getClientError()
    {
        return getLogTitle() + "客户端异常";
    }

    public static string getRay()
    {
        return getLogTitle() + "射线";
    }

    public static string getModel()
    {
        return getLogTitle() + "创建模型";
    }

    public static string getChannel()
    {
        return getLogTitle() + "引导日志";
    }

    public static string getStrategyLog()
    {
        return getLogTitle() + "策略日志";
    }

    public static string getPickLog()
    {
        return getLogTitle() + "拾取日志";
    }

    public static string getAttackProtocol()
    {
        return getLogTitle() + "攻击协议";
    }

    public static string getAutoBattleLog()
    {
        return getLogTitle() + "挂机日志 ";
    }

    public static string getTaskLog()
    {
        return getLogTitle() + "任务日志";
    }

    #endregion

    #region 属性

    public const bool SHOW_SKILL_AI = false;

    /// <summary>
    /// Set to true, so code guarded by it is compiled in, unlike the false flags around it.
    /// </summary>
    public const bool SHOW_HOT_UPDATE = true;

    public const bool SHOW_DUNTEON = false;

    public const bool SHOW_FLY_LOG = false;

    public const bool CREATE_RETURN_DATA_STRING_BUFFER = true;

    public const bool AUDIO_SDK = false;

    public const bool PK_TYPE_ERROR = false;

    public const bool SHOW_ROLE_STA = false;

    public const bool SHOW_DEFAULT_APK = true;

    public const bool SHOW_GANG_WAR_DATA = false;

    public const bool SHOW_RAY_OF_CREATE_ROLE = false;

    public const bool TRUE_RETURN_DATA = false;

    public const bool SHOW_FORGE_LOG = false;

    public const bool SHOW_GAME_ACTIVITY_LOG = false;

    public const bool SHOW_CREATE_ROLE = false;

    public const bool SHOW_UI_ERROR_LOG = false;

    public const bool SHOW_UNLOAD_RES = false;

    public const bool THROW_ERROR = false;

    public const bool SHOW_OFF_LINE_LOG = false;
    public const bool SHOW_HURT_LOG = false;

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool NET_ERROR = true;

    public const bool PUBLIC_EDITION_NOT_SHOW = false;

    public const bool SHOW_TEAM = false;

    public const bool SHOW_USE_SKILL_LOGIC = false;

    public const bool SHOW_AUTO_ATTACK = false;

    public const bool SHOW_RAY_LOGIC = false;

    public const bool SHOW_DICTATE_MANAGE = false;
    public const bool SHOW_DICTATE_OF_INSTANT_LOG = false;
    public const bool SHOW_MONSTER_ATTACK_PROPERTY = false;

    public const bool SHOW_STRING_BUFF = false;
    public const bool SHOW_BUFF_BY_CONTROL = false;

    public const bool SHOW_ADD_REMOVE_EFFECT_LOG = false;

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool SHOW_ERROR_MESSAGE = true;

    public const bool SHOW_CREATE_BUFF = false;

    public const bool DEBUG = false;
    public const bool SHOW_MOVE_OF_MONSTER_MOVE = false;

    #endregion

    #region 技能状态

    public const bool SHOW_SKILL_STA = false;

    public const bool SHOW_SKILL_COLDTIME = false;

    #endregion

    public const bool SHOW_CLIENT_NET = false;

    public const bool SHOW_TRACK_LOG = false;

    public const bool CHECK_DICTATE = false;
    public const bool SHOW_FIND_AWAY = false;

    public const bool SHOW_CHARGE_ACTIVITY = false;

    public const bool SHOW_MOVE_PROTOCOL = false;

    public const bool SHOW_CHARGE_LOG = false;

    public const bool SHOW_TRUMP_LOG = false;

    public const bool SHOW_UI = false;

    public const bool SHOW_TEAM_DUNTEON = false;

    public const bool SHOW_2012_OF_ROLE_MOVE = false;

    public const bool SHOW_GOODS = false;

    public const bool SHOW_ABS_MONO_BEHAVIOUR = false;

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool SHOW_RE_LINK_2012_MSG = true;

    public const bool SHOW_ATTACK_DICTATE = false;

    public const bool SHOW_ATTACK_COOLTIME = false;

    public const bool SHOW_LINK_HIT_WAI_GUA = false;

    public const bool SHOW_STRATEGY_FUNCTION_IGNORE = false;

    public const bool SHOW_2010 = false;

    public const bool SHOW_2012 = false;

    public const bool SHOW_2020 = false;

    public const bool SHOW_PLUCK = false;

    public const bool SHOW_CHANGE_STYLE_LOGIC = false;

    public const bool SHOW_ESCORT_LOG = false;

    public const bool SHOW_HORESE_LOG = false;

    public const bool SHOW_ROLE_PROPERTY = false;

    public const bool SHOW_CHANGE_STYLE = false;

    public const bool TEST = false;

    public const bool SHOW_CARTOON = false;

    public const bool SHOW_DEFAULT_LOG = false;

    public const bool SHOW_SERVER_ERROR = false;

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool SHOW_NET_PRINT = true;

    public const bool SHOW_MOVE_OF_QUICK_DICTATE = false;

    public const bool SHOW_EVENT = false;

    public const bool SHOW_TASK = false;

    public const bool SHOW_AUTO_BATTLE = false;

    public const bool SHOW_AUTO_BATTLE_OF_AI = false;

    public const bool SHOW_DIE_DICTATE = false;

    public const bool SHOW_MOVE_DICTATE = false;

    public const bool SHOW_PROPERTY = false;

    public const bool SHOW_ROLE_COIN = false;

    public const bool SHOW_ATTACK_PROTOCOL = true; // 这个是攻击移动协议 收发 log.

    public const bool SHOW_PICK = false;

    public const bool SHOW_STRATEGY = false;

    public const bool SHOW_ROLE_PROPERTY_OF_MODEL = false;

    public const bool SHOW_CHANNEL = false;

    public const bool SHOW_DICTATE = false;
    public const bool SHOW_QUICK_DICTATE = false;

    public const bool SHOW_DICTATE_MAIN_ROLE = false;

    public const bool SHOW_EFFECT = false;

    public const bool SHOW_NPC_SHOP_LOG = false;
    public const bool SHOW_DAY_REFRESH_LOG = false;

    public const bool SHOW_INIT_DICTIONARY_LOG = false;

    public const bool SHOW_GANG_LOG = false;

    public const bool SHOW_NOITCE_LOG = false;

    public const bool SHOW_CHAT_VOICE = false;

    #region 货币日志

    public const bool CURRENCY_LOG = true;// 货币日志开关  如果关闭则需要把 GameLog.addGoldLog() 很多地方的代码删除 静态log就会越小
    #endregion

    public const bool BATTLE_PET_AI = false;

    public const bool SHOW_BUFF_PROTOCOL = false;

    #region 幻境日志开关
    public const bool SHOW_LOG_ILLUSION = false;
    #endregion


    #region 显示战斗颜色的log开关

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool SHOW_LOG_COMBAT_COLOR = true;

    #endregion

    #region 输入角色名的log开关

    public const bool SHOE_LOG_INPUT_NAME = true;//默认打开开关
    #endregion

    /// <summary>
    /// Set to true, so code guarded by it is compiled in.
    /// </summary>
    public const bool PUBLIC_PROTOCOL = true; // 公用协议显示开关
    #region 体验服签名log

    /// <summary>
    /// 体验服签名log
    /// </summary>
    public const bool SHOW_LOG_SIGN = true;

    #endregion
    #endregion

    #region 日志工具类

    private static string getLogTitle()
    {
        // The one prefix shared by every category string, so changing it here changes the output
        // of every getter.
        return "***********";
    }

    /// <summary>
    /// These private static readonly fields are read only by the getters above and are set once
    /// when the class is initialized.
    /// </summary>
    private static readonly string unityLog = "unity异常";

    private static readonly string scriptLostLog = "脚本丢失";

    private static readonly string serverErrorLog = "服务器异常";

    #endregion
}

/// <summary>
/// Holds the string event keys for the analytics helpers, grouped as client errors, ad reward
/// displays, button clicks and ad playback. The CLIENT_ERROR keys are sent by the ABS_SYRODOR_TK
/// error helpers. SHOW_AD_SHOW_REWARD_OF_BUTTON_TYPE, SHOW_AD_SHOW_REWARD and
/// SHOW_AD_SHOW_REWARD_SUCCESS are sent by GzTK's reward helpers, and the four TKE_ keys by
/// GzAdEventSta. Changing a value changes the event name that is sent.
/// </summary>
public class GzTkConstant
{
    // 捕捉到的客户端错误
    public const string CLIENT_ERROR_GZTK = "CLIENT_ERROR_GZTK";
    // 客户端事件堆栈信息
    public const string CLIENT_ERROR_STACK_TRACE = "CLIENT_ERROR_STACK_TRACE";
    // 客户端代码异常
    public const string CLIENT_ERROR_EXCEPTION = "CLIENT_ERROR_EXCEPTION";


    // ui名 显示广告按钮类型
    public const string SHOW_AD_SHOW_REWARD_OF_BUTTON_TYPE = "SHOW_AD_SHOW_REWARD_OF_BUTTON_TYPE";

    // 显示广告 关联到各个renwu uiMart 
    public const string SHOW_AD_SHOW_REWARD = "SHOW_AD_SHOW_REWARD ";



    public const string TK_AD_MAX_COUNT = "TK_AD_MAX_COUNT";
    ///////////////////////////////////////////////////////////
    // 显示广告成功关联到各个ui  UI名
    public const string SHOW_AD_SHOW_REWARD_SUCCESS = "SHOW_AD_SHOW_REWARD_SUCCESS ";


    // 飞行宝箱点击
    public const string TK_CLICK_FLY_BOX = "TK_CLICK_FLY_BOX";

    // 双倍离线奖励点击次数
    public const string TK_SHOW_OFF_LINE = "TK_SHOW_OFF_LINE";

    // 摇一摇界面点击摇一摇
    public const string TK_CLICK_SHAKE = "TK_CLICK_SHAKE";

    // 摇一摇界面点击领取
    public const string TK_CLICK_ACCELERATE = "TK_CLICK_ACCELERATE";
    ///////////////////////////////////////////////////////////TKE////
    // 广告没有显示 关联到广告button名
    public const string TKE_PLAY_AD_VIDEO_FAIL = "TKE_PLAY_AD_VIDEO_FAIL";



    // 广告button被点击 关联到广告button名  TKE
    public const string TKE_CLICK_PLAY_AD_VIDEO = "TKE_CLICK_PLAY_AD_VIDEO";

    // 有效点击播放广告 播放没有冲突或条件满足时 TKE
    public const string TKE_VALID_CLICK_PLAY_AD_VIDEO = "TKE_VALID_CLICK_PLAY_AD_VIDEO";

    // 播放广告失败的类型
    public const string TKE_PLAY_AD_FAIL_TYPE = "TKE_PLAY_AD_FAIL_TYPE";

    // 客户端出现异常 且被捕捉
    public const string TK_CLIENT_ERROR = "TK_CLIENT_ERROR";

    /// <summary>
    /// 取现错误
    /// </summary>
    public const string TKCE_ERROR_TAKE_CASH_ERROR = "TKCE_ERROR_TAKE_CASH_ERROR";
}

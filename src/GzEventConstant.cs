/// <summary>
/// Lists the int codes for game events, grouped by range: stage changes from 100, screen refreshes
/// from 1000 and 3000, game logic from 2000, then tasks, status, rewards, ads, logic lines, login
/// and server replies, send codes, errors, timers and game sections at higher thousands. Every
/// value in the class is distinct, so each code names one event. A new code should keep to its
/// group's range and must not reuse any value already listed. The 1000 block also holds
/// E_LOGIC_ADD_GOLD, despite its logic prefix.
/// </summary>
public class GzEventConstant
{

    #region Event游戏初始化事件

    #region 阶段变化事件

    //进入初始化阶段
    public const int E_STA_INIT = 100;

    //进入loading阶段
    public const int E_STA_LOADING = 200;

    //初始化字典表
    public const int E_STA_LOADING_DICT = 201;
    //初始化其它变量
    public const int E_STA_LOADING_VAR = 202;
    //同步服务器
    public const int E_STA_LOADING_SYNCH_SERVER = 203;
    //初始化界面完成
    public const int E_STA_LOADING_VIEW = 204;

    //进入游戏阶段
    public const int E_STA_START_GAME = 300;

    //隐藏loading
    public const int E_STA_HIDE_LOADING = 301;
    #endregion

    #endregion

    #region  Event界面刷新

    //界面刷新列数统计
    public const int E_REFRESH_COLUMN = 1000;
    //界面刷新金币数值
    public const int E_REFRESH_COIN = 1001;
    //头部入口状态刷新
    public const int E_REFRESH_HEAD = 1002;
    //储存数据
    public const int E_LOGIC_ADD_GOLD = 1003;

    #endregion

    #region Event游戏逻辑

    /// <summary>
    /// Codes 2000 to 2005 run in steps of one, and 2100, 2200 and 2300 start their own hundreds, so
    /// a new logic code must skip all of these values.
    /// </summary>
    public const int E_LOGIC_NEW_LV = 2000;
    public const int E_LOGIC_COMBO = 2001;
    public const int E_LOGIC_BUY = 2002;
    public const int E_LOGIC_COLUMN_REFRESH_TIME = 2003;
    public const int E_LOGIC_COLUMN_RESET_PRODUCE = 2004;
    public const int E_LOGIC_SELL_ANIMAL = 2005;
    public const int E_LOGIC_OFF_LINE = 2100;
    public const int E_LOGIC_SHAKE_ANI_OVER = 2200;
    public const int E_LOGIC_SHOW_DOUBLE_UP_LV = 2300;

    #endregion

    #region  Event界面刷新

    //转盘界面下方状态刷新
    public const int E_REFRESH_MAIN_BUY_BTN = 3000;
    //刷新升级信息
    public const int E_REFRESH_NEW_LV = 3001;
    //界面列数变化
    public const int E_REFRESH_OF_COLUM_CHANGE = 3002;
    //刷新加速时间
    public const int E_REFRESH_ACCELERATE_TIME = 3003;
    //刷新任务刷新为完成状态
    public const int E_REFRESH_TASK_HAS_COMPLETE = 3004;

    //刷新任务界面
    public const int E_REFRESH_TASK = 3005;
    //刷新任兼职界面
    public const int E_REFRESH_WORK = 3006;

    //刷新地图界面
    public const int E_REFRESH_MAP = 3007;

    //刷新获取喵币记录
    public const int E_REFRESH_GET_CAT_LOG = 3008;
    //刷新提现记录
    public const int E_REFRESH_TAKE_CASH_LOG = 3009;

    #endregion

    #region  Event任务事件

    //任务
    public const int E_TASK = 4000;
    //任务-游戏任务
    public const int E_TASK_GAME_TASK = 4100;

    #endregion

    #region Event状态变化

    //状态变化-刷新红点
    public const int E_REFRESH_RED = 5000;

    //显示提示
    public const int E_LOGIC_SHOW_TIPS = 5100;

    #endregion

    #region Event游戏逻辑事件

    //界面逻辑-弹出双倍窗口
    public const int E_SHOW_DOUBLE_REWARD = 6000;

    #endregion

    #region 广告事件

    //加载视频完成
    public const int E_AD_REWARD_LOAD_OVER = 7000;
    //播放视频完成
    public const int E_AD_REWARD_PLAY_OVER = 7001;
    //播放视频报错
    public const int E_AD_REWARD_LOAD_ERROR = 7002;

    //加载广告完成
    public const int E_AD_BANNER_LOAD_OVER = 7010;
    //播放广告完成
    public const int E_AD_BANNER_PLAY_OVER = 7011;

    #endregion

    #region Event逻辑线事件

    //逻辑-摇奖广告完成
    public const int E_AD_REWARD_PLAY_OVER_OF_SHAKE = 8000;
    //逻辑-加速广告完成
    public const int E_AD_REWARD_PLAY_OVER_OF_ACCELERATE = 8001;
    #endregion

    #region  Event登录事件

    //登录-隐藏遮罩
    public const int E_LOGIN_HIDE_MARK = 9000;

    //登录-显示遮罩
    public const int E_LOGIN_SHOW_MARK = 9001;

    //服务器-注册失败
    public const int E_SERVER_REGISTER_FAIL = 10002;

    //服务器-登录成功
    public const int E_SERVER_LOGIN_SUCCESS = 10010;

    //服务器-获取用户信息成功
    public const int E_SERVER_GET_USER_INFO_SUCCESS = 10020;

    #endregion

    #region SendProtocol

    //向服务器发送更新用户金币
    public const int E_SEND_UPDATE_GOLD_COIN = 11210;


    //向服务器发送更新用户喵币
    public const int E_SEND_UPDATE_CAT_COIN = 11211;

    #endregion

    #region 游戏错误

    //触发错误的提示
    public const int E_LOGIC_ERROR = 12000;

    #endregion

	#region
	//启动计时器
	public const int E_LOGIC_BEGIN_TIMER = 13000;
	//触发存档
	public const int E_LOGIC_SAVE_DATA = 13001;
	#endregion

	#region 游戏栏目

	//绑定微信
	public const int E_LOGIC_BINDING_WX = 14000;
	//实名认证
	public const int E_LOGIC_AUTHENTICATION = 14001;
	//签到提现
	public const int E_LOGIC_SIGNING_BACK = 14002;
	//提现
	public const int E_LOGIC_TAKE_CASH = 14003;


	//获取头像
	public const int E_LOGIC_DOWNLOAD_HEAD_IMG = 14004;


	//绑定微信-登录成功拿用户数据
	public const int E_LOGIC_BINDING_WX_OF_SDK = 14005;

	//获取签到地址
	public const int E_LOGIC_GET_WWW_SIGNING_PATH = 14010;
	//循环获取签到状态
	public const int E_LOGIC_LOOP_GET_WWW_SIGNING_STA = 14011;

	#endregion

}

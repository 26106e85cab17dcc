/// <summary>
/// Protocol ids, one int constant per request type, with 0 reserved as the empty id. Values are
/// grouped in ranges: account and login from 1 to 9, signing status and URL at 11 and 12,
/// withdrawal from 100 to 102, and gameplay and data from 200 to 222. Every value is distinct, and
/// some numbers in each range, such as 3, 5, 10, 202 and 221, have no constant. The test harness
/// flags are named after these same numbers, for example sendProtocol216 for PID_SAVE_DATA.
/// </summary>
public class ProtocolConstant{
    //空约定
    public const int PID_NULL = 0;
    /*
        1：玩家
        2：微信登陆
        4：微信绑定
        6：绑定邀请码
        7：token登陆
        8：第三方签名，用于签署腾讯的红包
        9：手机号注册
    */
    //注册信息绑定
    public const int  PID_REGISTER = 1;
    //微信登陆
    public const int  PID_WX_LOGIN              =  2;
    //需要微信授权的玩家，进行绑定
    public const int  PID_WX_BINDING            =  4;
    //绑定角色号
    public const int  PID_BINDING_ID            =  6;
    //token登陆
	public const int  PID_TOKEN_LOGIN           =  7;
    //第三方签名
    public const int  PID_SIGNING_THE_THIRD_PARTY = 8;
    //手机号注册
    public const int  PID_PHONE_REGISTER        =  9;


    //轮询签名状态
    public const int  PID_LOOP_GET_SIGNING_STA  =  11;
    //获取提现的签署地址
    public const int  PID_GET_WWW_SIGNING_PATH  =  12;


    //申请提现
    public const int  PID_TAKE_CASH             =   100;
    //获取提现状态
    public const int  PID_GET_TAKE_CASH_STA     =   101;
    //获取提现记录
    public const int  PID_GET_TAKE_CASH_LIST    =   102;



    //获取玩家数据
    public const int  PID_GET_USER_INFO         =   200;
    //获得飞行盒子
    public const int  PID_OPEN_FLY_BOX          =   201;
    //领取工作奖励
    public const int  PID_GET_WORK              =   203;
    //开始工作
    public const int  PID_BEGIN_WORK            =   204;
    //摇一摇
    public const int  PID_SHAKE                 =   205;
    //签到
    public const int  PID_SIGN                  =   206;
    //领取任务奖励
    public const int  PID_GET_TASK_REWARD       =   207;
    //更新任务
    public const int  PID_UPDATE_TASK           =   208;
    //更新Cat数据
    public const int  PID_UPDATE_CAT_COLUMN     =   209;
    //更新金币数据
    public const int  PID_UPDATE_GOLD_COIN     =   210;
    //更新猫币
    public const int  PID_UPDATE_CAT_COIN        =   211;
    //更新广告次数
    public const int  PID_UPDATE_AD_COUNT     =   212;
    //连击升级
    public const int  PID_COMBO_NEW_LV           =   213;
    //解锁地图
    public const int  PID_UNLOCK_MAP          =   214;
    //获取猫币记录
    public const int  PID_GET_CAT_COIN_LOG   =   215;
    //保存数据
    public const int  PID_SAVE_DATA   =   216;
    //读取数据
    public const int  PID_LOAD_DATA   =   217;
    //广告提升动物等级
    public const int  PID_AD_UP_ANIMAL_LV   =   218;
    //获取动物数据
    public const int  PID_GET_ANIMAL_VAR_DATA   =   219;
    //金币购买动物
    public const int  PID_BUY_ANIMAL_OF_GOLD    =   220;
    //绑定邀请码
    public const int  PID_USE_INVITE_CODE = 222;


}

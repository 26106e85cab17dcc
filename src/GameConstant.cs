/// <summary>
/// 只有静态变量可以改变
/// </summary>
public class GameConstant
{
    /// <summary>
    /// These names are static fields rather than const, so they can be reassigned at runtime;
    /// GetCoinName and GameWorkDictItem.getDesc read whatever value they hold at the time.
    /// </summary>
    public static string STR_GAME_COIN_NAME = "钻石";
    public static string STR_CAT_COIN_NAME = "小鱼干";


    /// <summary>
    /// Only BUY_TYPE_CAT_COIN (1) returns the cat-coin name; 2 and any unknown value fall through
    /// to the game-coin name.
    /// </summary>
    public static string GetCoinName(int type)
    {
        if (type == GameConstant.BUY_TYPE_CAT_COIN)
        {
            return STR_CAT_COIN_NAME;
        }

        return STR_GAME_COIN_NAME;
    }

    public const int BDWXT_LOGIN = 0; // 未登录  未绑定
    public const int BDWXT_BINDING = 1; // 有token 未绑定状态

    public const int ID_NO_SIGNING = 0;//未签到 
    public const int ID_SIGNING_ING = 1;//正在签到（显示允许签到 可签到）
    public const int ID_SIGNING = 2;//已完成

    public const int NOT_WORK = 0;
 

    public const int AD_T_GOLD = 0;
    public const int AD_T_CAT = 1;
    public const int AD_T_DOUBLE_UP_LV = 2;
    public const int AD_T_OFF_LINE = 3;
    public const int AD_T_SHAKE = 4;
    public const int AD_T_ACCELERATE = 5;
  

    public const int BUY_TYPE_GOLD_COIN = 2;
    public const int BUY_TYPE_CAT_COIN = 1;


    public const int NOT_COLUMN_POSITION = -1;//没找到位置

    
    public const int AT_NULL = 0;
    public const int AT_WX = 1;//微薪登陆
    public const int AT_PHONE = 2;//手机登陆
    public const int AT_QQ = 3;//qq登陆

    public const int ONE_COLUMN_SYSTEM_OPEN_NEED_ANIMAL_COUNT = 25;


    public const string js_account_name = "account_var";
    public const string js_animal_var = "animal_var";
    public const string js_column_var = "column_var";
    public const string js_coin_var = "coin_var";
    public const string js_task_var = "task_var";

    public const string js_var_other_data = "other_data";
    public const string js_var_work_data = "work_data";
    public const string js_var_map = "map_data";


    public const string js_local_data = "js_local_data";
    public const string js_login_user_info = "login_user_info";



    public const int MAX_COLUMN = 1;

    public const int MAX_POSITION = 12;


    //完成类型
    public const int CGT_NULL = 0;
    /// <summary>
    /// GameTaskVarItem.getTaskReward computes a sign reward type as CGT_SIGN_1 plus the
    /// definition's index, so index 0 gives 1 and index 6 gives 7.
    /// </summary>
    public const int CGT_SIGN_1 = 1;//签到任务------签到任务其他任务的类型必须大于这个任务类型 UIBox里面发放相应的奖励
    public const int CGT_SIGN_2 = 2;//签到任务
    public const int CGT_SIGN_3 = 3;//签到任务
    public const int CGT_SIGN_4 = 4;//签到任务
    public const int CGT_SIGN_5 = 5;//签到任务
    public const int CGT_SIGN_6 = 6;//签到任务
    public const int CGT_SIGN_7 = 7;//签到任务----签到任务其他任务的类型必须小于这个任务类型

    public const int CGT_DAY_TASK = 10;//日常任务
    public const int CGT_GAME_TASK = 11;//游戏任务 成就

    public const int CGT_WORK = 20;//工作
    public const int CGT_BOX = 21;//开启宝箱
    public const int CGT_SHAKE = 22;//晃金币
    public const int CGT_UP_LV = 23;//升级
    public const int CGT_UNLOCK_MAP = 24;//解锁地图
    public const int CGT_BUY_ANIMAL = 25;//解锁刷新动物
 

    public const string DEFAULT_PHONE_NUM = "10000000001"; //走一遍游客渠道的初始化注册逻辑


    public const int LT_NULL = -1;
    public const int LT_WX = 0;
    public const int LT_PHONE = 1;
    public const int LT_TOKEN = 2;
     

    public const int CONSUME_NULL = -1;
    
    public const int CONSUME_ACCELERATE = 9;
    public const int CONSUME_SHAKE = 10;
    public const int CONSUME_CAT_TYPE_BUY_ANI = 11; 
    public const int CONSUME_TAKE_CASH = 12;

}

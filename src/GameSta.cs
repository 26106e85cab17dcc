/*
 * Holds three independent game state values as plain ints: the top-level game state (GS_
 * constants), the loading sub-state (SS_) and the login sub-state (LS_). The setters store a value
 * without checking it against its constant set, and no state changes except through these setters.
 */
using UnityEngine;

/**游戏状态类*/
public class GameSta : Singleton<GameSta>
{
    public const int GS_NULL = -1;
    public const int GS_INIT = 0;
    public const int GS_LOGIN = 1;
    public const int GS_LOAD = 2;
    public const int GS_GAME = 3;
    

    public const int SS_LOAD_NULL = -1;
    public const int SS_LOAD_DICT = 0;
    public const int SS_LOAD_VAR = 1;
    public const int SS_SYNCH = 2;
    //等待登录
    public const int SS_SYNCH_WAIT = 3;
    public const int SS_SET_VIEW_DATA = 4;
    public const int SS_HIDE_LOADING = 5;

    /** 默认信息 */
    /** 未加载 */
    public const int LS_NULL = 0;
    /** 加载本地数据 */
    public const int LS_LOAD_LOCAL_DATA = 1;
    /** 动态注册注册  隐私协议 的时候*/
    public const int LS_REGISTER = 2;
    /** 动态登录 进入游戏界面到WAIT的时候*/
    public const int LS_LOGIN = 3;
    /** 登录完成  get_info200协议返回数据 Complete102时候*/
    public const int LS_LOGIN_COMPLETE = 4;
    
    /// <summary>
    /// GameServerData sets this to LS_LOGIN_COMPLETE once user info arrives; it is read through the
    /// public field, since there is no getter.
    /// </summary>
    public int cur_Login_Sta = LS_NULL;
  
    /// <summary>
    /// Starts at GS_NULL, and the sub-state at SS_LOAD_NULL, both -1, until setGameSta and
    /// setSubLoadingSta are called.
    /// </summary>
    public int cur_Game_Sta = GS_NULL;
    public int cur_Sub_Sta = SS_LOAD_NULL;

    public void setGameSta(int sta) {
        this.cur_Game_Sta = sta;
    }

    /** 登录界面的登录方式 */
    public void setSubLoginSta(int subSta) {
        this.cur_Login_Sta = subSta;
    }

    /** 设置加载界面的加载状态 */
    public void setSubLoadingSta(int substa) {
        this.cur_Sub_Sta = substa;
    }

    /** 获取游戏状态 */
    public int getGameSta() {
        return cur_Game_Sta;
    }

    /** 获取当前状态中的子状态 */
    public int getSubSta() {
        return cur_Sub_Sta;
    }
}

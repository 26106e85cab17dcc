using UnityEngine;

/** 游戏服务器常量 */
public class GameServerConstant {
    /** 登录逻辑中是不是要自动进行注册 */
    public const bool LOGIC_AUTO_REGEDIT = false;
    /** 注册成功后自动进行登录 */
    public const bool LOGIC_REGISTER_NEXT_AUTO_LOGIN_TOKEN = true;
}

/// <summary>
/// Holds the int codes for game settings: GST_DEFAULT and GST_CUR pick the default or the current
/// table in GameSettingManager, and the FT_* codes are setting keys inside each table.
/// PLAYER_PREFS_CUR_DATA is a string key name.
/// </summary>
public class GameSettingConstant {


    public const string PLAYER_PREFS_CUR_DATA = "GAME_SETTING_CONSTANT_CUR_DATA";

    //Manager管理数据使用
    public const int GST_DEFAULT = 0;
    public const int GST_CUR = 1;

    //镜头远
    public const int FT_CAMERA_FAR      =1;
    //镜头高
    public const int FT_CAMERA_HEIGHT   = 2;
    //镜头角度
    public const int FT_CAMERA_ROTATE   = 3;
    //攻击速度
    public const int FT_ATTACK_SPEED    = 4;
    //攻击力
    public const int FT_ATTACK_VALUE    = 5;
    //转动速度
    public const int FT_ROTATE_SPEED    = 6;
    //角色死时的缩放
    public const int FT_DIE_SCALE       = 7;
    //角色死亡弹跳时间
    public const int FT_DIE_EFFECT_TIME = 8;
    //角色死亡速度
    public const int FT_DIE_EFFECT_SPEED= 9;
    //角色死亡旋转
    public const int FT_DIE_ROTATE      = 10;
    //自动刷怪的时间
    public const int FT_AUTO_CREATE_ENEMY_TIME= 11;
    //攻击距离
    public const int FT_ATTACK_DISTANCE = 12;
    //找怪距离
    public const int FT_ATTACK_FIND_DISTANCE = 13;
}

using UnityEngine;

/// <summary>
/// 游戏状态类: the scene's app callbacks. Going to the background in game saves (gold to 210 and
/// local data); coming back asks 200 again, whose reply sets up the offline earnings.
/// </summary>
public class AppSta : MonoBehaviour
{
    //退出时不保存 (存档已清除)
    public static bool APP_QUIT_CLEAR = false;
    //出错时不保存
    public static bool APP_QUIT_NOT_SAVE = false;

    public static void Exit()
    {
        Application.Quit();
    }

    void OnApplicationPause(bool pause)
    {
        if (GameSta.Instance.cur_Game_Sta != GameSta.GS_GAME)
        {
            return;
        }
        if (pause)
        {
            Singleton<GameLogic>.Instance.saveData();
            Singleton<GameVarData>.Instance.SaveAll();
            Singleton<AppStaData>.Instance.isPauseSta = true;
        }
        else if (Singleton<AppStaData>.Instance.isPauseSta)
        {
            SendProtocolLogic.SendProtocol_GetUserInfoData();
        }
    }

    void OnApplicationQuit()
    {
        if (!APP_QUIT_CLEAR)
        {
            Singleton<GameVarData>.Instance.SaveAll();
        }
    }
}

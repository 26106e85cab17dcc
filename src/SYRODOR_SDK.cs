/*
 * A static bridge between game logic and Android-side calls for WeChat binding, the ad user ID and
 * phone verification, plus the callbacks that handle the phone result. A successful verification
 * stores the three tokens in GameTempData and then sends the phone-register protocol. A failed one
 * shows a tip and hides the mark and loading UI.
 */
using UnityEngine;


public class SYRODOR_SDK {


    /// <summary>
    /// 微信绑定
    /// </summary>
    public static void GetWXToken()
    {
        AndroidGameManager.OpenWeiXin();
    }

    /// <summary>
    /// 假的微信绑定
    /// </summary>
    public static void testGetWXToken(bool success)
    {
        Debug.LogError("假的微信绑写成功");
        // The test path fakes the callback. Success stores a WX info with a fixed nickname and
        // fires E_LOGIC_BINDING_WX with 0; failure fires it with -402.
        if (success)
        {
            Singleton<GameServerData>.Instance.gsLoginData.wxInfo = new Protocol_Data_WXInfo();
            Singleton<GameServerData>.Instance.gsLoginData.wxInfo.nickname = "有风度的疯子";
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BINDING_WX, GzEventParam.GetParam(0));
        }
        else
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BINDING_WX, GzEventParam.GetParam(-402));
        }
       

    }
    

    public static void SetADUserID()
    {
        AndroidGameManager.SendUserId(Singleton<GameServerData>.Instance.gsLoginData.userId);
    }

    public static void RegisterPhone()
    {
        AndroidGameManager.LoginSecVerify();
    }

    /// <summary>
    /// 手机号注册成功回调
    /// </summary>
    public static void PhoneMessageSuccess(string optoken , string token , string operatorStr)
    {
        Debug.LogError("验证成功 准备登录");
        Tips.ShowTips("验证成功,准备登录");
        Singleton<GameTempData>.Instance.opToken = optoken;
        Singleton<GameTempData>.Instance.token = token;
        Singleton<GameTempData>.Instance.operatorvalue = operatorStr;
        SendProtocolLogic.SendProtocol_PhoneRegister();
    }

    /// <summary>
    /// 手机验证失败回调
    /// </summary>
    public static void PhoneMessageFail()
    {
        Tips.ShowTips("请检查你的手机蜂窝网络是否开启");
        UI_Mark.HideMarkLogic();
        UIManager.Instance().ui_loading.hide();
    }
}

/*
 * Bridges the game and an Android Java activity class through Unity's AndroidJavaObject. OnEnable
 * creates that object and hands the Java side a receiver name and a method name. The static
 * methods then forward ad, banner, info-ad, WeChat and one-key-login requests as static Java
 * calls. The public instance methods take string results and pass them on to the ad, login and SDK
 * code. m_AndroidObject is static and shared by every wrapper, so none of them can be used before
 * OnEnable has run; until then the field is null and each call throws a NullReferenceException.
 */
using UnityEngine;

public class AndroidGameManager : MonoBehaviour
{    public static string videoToken = string.Empty;
    private static AndroidJavaObject m_AndroidObject;
    void OnEnable()
    {
        m_AndroidObject = new AndroidJavaObject("com.syrodor.maomao.UnityPlayerActivity");
        // The two strings match this class's name and its VideoComplete method below.
        m_AndroidObject.CallStatic("VideoCompleteInit", "AndroidGameManager","VideoComplete");
    }
    public void VideoComplete()
    {
        // Any exception thrown while granting the reward is logged, shown to the player as a retry
        // tip and reported with the current stack trace model name, so it does not escape this
        // method.
        try
        {
            AD_CSJ.AD_RewardLogic();
        }
        catch (System.Exception ex)
        {
            Debug.LogException(ex);
            
            Tips.ShowTips("播放广告失败,请稍后再试", 0);
            ABS_SYRODOR_TK.TKEventOfException(ex);
            ABS_SYRODOR_TK.TKEventOfCurStackTrace(GzUnityTools.GetStackTraceModelName());
        }

    }
    public static void SendUserId(string userId)
    {
    }
    public void LoadVideoComplete()
    {
        Debug.LogError("LoadVideoComplete====");
    }

    /// <summary>
    /// When called from GameAD.ReLoadADReward, extra_param is the key of a freshly created ad
    /// parameter that has already been registered with AD_To_Server_Manager.
    /// </summary>
    public static void initAdLogic(string userId, string extra_param) {
        m_AndroidObject.CallStatic("InitVideoLoigc", userId, extra_param);
    }

    public static bool canShowVideo() {

        return m_AndroidObject.CallStatic<bool>("IsVideoCanshow");
    }

    public static bool showVideo() {
       
        return m_AndroidObject.CallStatic<bool>("OpenVideoOfCSJ");
    }

    public static bool showBanner() {

        return m_AndroidObject.CallStatic<bool>("OpenBannerAdOfCSJ");
    }
    public static void closeBanner() {
        m_AndroidObject.CallStatic("CloseBannerAdOfCSJ");
    }

    public static bool showInfoAd(int num)
    {
        // The current screen height and width are passed after num, in that order.
        int height = Screen.height;
        int width = Screen.width;
        return m_AndroidObject.CallStatic<bool>("OpenInfoAdOfCSJ", num, height, width);
    }
    public static void closeInfoAd()
    {
        m_AndroidObject.CallStatic("CloseInfoAdOfCSJ");
    }
    #region 微信提现
    public static void OpenWeiXin()
    {
        m_AndroidObject.CallStatic("sendAuthRequest");
    }
    //微信成功登录
    public void GetWxCode(string param)
    {
        Debug.LogError("param======微信参数");
        Singleton<GameServerData>.Instance.gsLoginData.SetWXCode(param);
    }
    //微信登录失败
    public void LoginWeiXinFaild()
    {
        Singleton<GameServerData>.Instance.gsLoginData.SetWXCodeError();
    }

    public void TestGetCode()
    {
        Debug.LogError("TestGetCode======");
    }
    #endregion
    #region 一键登录
    //预登陆
    public static void PreVerify()
    {
        m_AndroidObject.CallStatic("preVerify");
    }
    //一键登录
    public static void LoginSecVerify()
    {
        m_AndroidObject.CallStatic("LoginSecVerify");
    }

    //一键登录返回值
    public void SetMessageSDKParam(string param)
    {
        Debug.LogError("SetMessageSDKParam===optoken");
        // param must hold at least three comma-separated fields; fewer throws
        // IndexOutOfRangeException, and extra fields are ignored. For example, "a,b,c" gives
        // op_token "a", access_token "b" and operator_type "c".
        string[] optoken_array = param.Split(',');
        string op_token = optoken_array[0];
        string access_token =optoken_array[1];
        string operator_type = optoken_array[2];

        SYRODOR_SDK.PhoneMessageSuccess(op_token, access_token, operator_type);
    }
    //一键登录失败
    public void MessageFailed()
    {
        SYRODOR_SDK.PhoneMessageFail();
    }
    
    #endregion

    /// <summary>
    /// 关闭广告
    /// </summary>
    public void CloseVideoLogic() {
        // Closing the video goes through GameAD.ReLoadADReward, which creates a new ad parameter
        // and initialises the Java video logic again.
        GameAD.ReLoadADReward();
    }
}

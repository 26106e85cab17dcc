/*
 * Adds the project's app keys and the ad-reward event helpers on top of ABS_SYRODOR_TK. Init
 * starts analytics with TK_KEY and logging on. The reward helpers send the show type's enum name
 * under fixed event keys.
 */
using UnityEngine;


public class GzTK : ABS_SYRODOR_TK {

    public const string TEST_KEY_GZ = "YOUR_TALKINGDATA_TEST_APP_KEY";
    public const string KEY_FORMAL = "YOUR_TALKINGDATA_RELEASE_APP_KEY";
    public const string TK_KEY = "YOUR_TALKINGDATA_TEST_APP_KEY";

    public static void Init()
    {
        init(TK_KEY , true);
    }

    /// <summary>
    /// 请求ad 类型为1 是因为cpa线要的  他们没有按钮信息
    /// </summary>
    /// <param name="show_type"></param>
    /// <param name="isMistake"></param>
    public static void EventOfAD_RewardClickShow(AD_ShowType show_type , bool isMistake = false)
    {
        // The button type goes out as text, "1" when isMistake is set and "0" otherwise, before
        // the show event itself.
        if(isMistake){
            TKEventOfValue(GzTkConstant.SHOW_AD_SHOW_REWARD_OF_BUTTON_TYPE, "1");
        }else{
            TKEventOfValue(GzTkConstant.SHOW_AD_SHOW_REWARD_OF_BUTTON_TYPE, "0");
        }
        TKEventOfValue(GzTkConstant.SHOW_AD_SHOW_REWARD, show_type.ToString());
    }

    public static void EventOfAD_RewardOver(AD_ShowType show_type)
    {
        TKEventOfValue(GzTkConstant.SHOW_AD_SHOW_REWARD_SUCCESS, show_type.ToString());
    }
}

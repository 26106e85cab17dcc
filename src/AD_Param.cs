/// <summary>
/// Builds the parameter objects that describe a rewarded ad request. Each static factory sets the
/// show type and a numeric ad_type, and where there is one, a reward value in objParam plus the
/// coin-get type on the GzEventParam side. The coin factories derive the show type from the
/// coin-get type through getAD_ShowTypeOfCGT. GzAdEventSta tracks one ad button's failure state and
/// reports failures and clicks through GzTK. It counts a click as valid only while no failure has
/// been recorded since the last clearFail.
/// </summary>
public class AD_Param : GzEventParam
{



    public AD_Param(AD_ShowType type)
        : base(null , null)
    {
        this.ad_show_type = type;
    }

    public AD_ShowType ad_show_type = AD_ShowType.AD_NULL;

    /// <summary>
    /// Numeric ad category set by the factories: 0 for gold coin, 1 for cat coin, 2 for double
    /// level, 3 for offline and invite, 4 for shake and 5 for accelerate.
    /// </summary>
    public int ad_type = 0;


    public bool isMistake = false;


    public static AD_Param GetAccelerateParam()
    {
        AD_Param paramRS = new AD_Param(AD_ShowType.AD_T_ACCELERATE);
        paramRS.ad_type = 5;
        return paramRS;
    }

    public static AD_Param GetShakeParam()
    {
        AD_Param paramRS = new AD_Param(AD_ShowType.AD_T_SHAKE);
        paramRS.ad_type = 4;
        return paramRS;
    }

    public static AD_Param GetGoldCoinParam(string value, int getType = 0)
    {
        // The show type follows getType, so any getType not listed in getAD_ShowTypeOfCGT yields
        // AD_NULL.
        AD_Param paramRS = new AD_Param(getAD_ShowTypeOfCGT(getType));
        paramRS.objParam = value;
        paramRS.coin_get_type = getType;
        paramRS.ad_type = 0;
        return paramRS;
    }

    public static AD_Param GetDoubleLvCatAnimalParam(int value)
    {
        AD_Param paramRS = new AD_Param(AD_ShowType.AD_T_DOUBLE_LV);
        paramRS.objParam = value;
        paramRS.ad_type = 2;
        return paramRS;
    }

    /// <summary>
    /// Maps a coin-get type to the ad show type; the seven sign-in types all map to the sign slot
    /// and any unlisted value gives AD_NULL.
    /// </summary>
    private static AD_ShowType getAD_ShowTypeOfCGT(int cgt)
    {
        AD_ShowType type = AD_ShowType.AD_NULL;
        switch (cgt)
        {
            case GameConstant.CGT_SIGN_1:
            case GameConstant.CGT_SIGN_2:
            case GameConstant.CGT_SIGN_3:
            case GameConstant.CGT_SIGN_4:
            case GameConstant.CGT_SIGN_5:
            case GameConstant.CGT_SIGN_6:
            case GameConstant.CGT_SIGN_7:
                type = AD_ShowType.AD_T_SIGN;
                break;

            case GameConstant.CGT_GAME_TASK:
                type = AD_ShowType.AD_T_GAME_TASK;
                break;
            case GameConstant.CGT_DAY_TASK:
                type = AD_ShowType.AD_T_DAY_TASK;
                break;
            case GameConstant.CGT_WORK:
                type = AD_ShowType.AD_T_WORK;
                break;
            case GameConstant.CGT_BOX:
                type = AD_ShowType.AD_T_BOX;
                break;
            case GameConstant.CGT_BUY_ANIMAL:
                type = AD_ShowType.AD_T_BUY_ANIMAL;
                break;
            case GameConstant.CGT_UNLOCK_MAP:
                type = AD_ShowType.AD_T_UNLOCK_MAP;
                break;
            case GameConstant.CGT_UP_LV:
                type = AD_ShowType.AD_TUP_NEW_LV;
                break;
        }
        return type;
    }

    public static AD_Param GetCatCoinParam(int value, int getType)
    {
        AD_Param paramRS = new AD_Param(getAD_ShowTypeOfCGT(getType));
        paramRS.objParam = value;
        paramRS.coin_get_type = getType;
        paramRS.ad_type = 1;
        return paramRS;
    }

    public static AD_Param GetOffLineCoinParam(string value)
    {
        AD_Param paramRS = new AD_Param(AD_ShowType.AD_T_OFF_LINE);
        paramRS.objParam = value;
        paramRS.ad_type = 3;
        return paramRS;
    }

    public static AD_Param GetInviteParam(int value)
    {
        AD_Param paramRS = new AD_Param(AD_ShowType.AD_INVITE_CODE);
        paramRS.objParam = value;
        paramRS.ad_type = 3;
        return paramRS;
    }

}


public class GzAdEventSta
{
    public string uiName = null;

    private bool _isFail = false;

    public GzAdEventSta(string uiKey)
    {
        uiName = uiKey;
    }

    public void clearFail()
    {
        _isFail = false;
    }

    /// <summary>
    /// Reports only the first failure since the last clearFail. That call sends the ui name and the
    /// error code and returns true; later calls send nothing and return false. The flag is set
    /// either way.
    /// </summary>
    public bool setIsFail(ReturnData rd)
    {
        bool result = false;
        if (_isFail)
        {

        }
        else
        {
            GzTK.TKEventOfValue(GzTkConstant.TKE_PLAY_AD_VIDEO_FAIL, uiName);
            GzTK.TKEventOfValue(GzTkConstant.TKE_PLAY_AD_FAIL_TYPE, rd.getError_Code().ToString());
            result = true;
        }


        _isFail = true;
        return result;
    }

    public  bool isFail()
    {
        return _isFail;
    }

    public bool setClickAdVideo()
    {
        bool result = false;
        // Every click is reported. It is also reported as valid, and true is returned, only when
        // no failure is recorded.
        GzTK.TKEventOfValue(GzTkConstant.TKE_CLICK_PLAY_AD_VIDEO, uiName);
        if (!isFail())
        {
            result = true;
            GzTK.TKEventOfValue(GzTkConstant.TKE_VALID_CLICK_PLAY_AD_VIDEO, uiName);
        }

        return result;
    }
}

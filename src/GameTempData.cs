using UnityEngine;
using LitJson;

/// <summary>
/// 神有物某几个数值
/// </summary>
public class GameTempData : Singleton<GameTempData>
{


    /// <summary>
    /// -1 默认0锁 从0开始
    /// </summary>
    public int cur_max_lv = -1;

    /// <summary>
    /// 当前选中购买的动物ID
    /// </summary>
    public int curSelectBuyAnimalID = 1;

    /// <summary>
    /// 双倍一定 在动物多倍模式里面 双倍的动物个数
    /// 比如说 20级双倍 99级双倍一共是2个双倍
    /// </summary>
    public int comboAnimalDoubleLvCount = 0;

    /// <summary>
    /// 微信绑定回调
    /// </summary>
    public int bindingWXcallBackSta = 0;
    public const int ST_NULL = 0;

    /// <summary>
    /// 是否显示引导
    /// </summary>
    public bool isShowGuide = false;

    /// <summary>
    /// 是否显示离线
    /// </summary>
    public bool showOffLine = false;

    /// <summary>
    /// 自己的邀请码
    /// </summary>
    public string inviteCode;

    /// <summary>
    /// 邀请人数
    /// </summary>
    public int inviteCount;

    /// <summary>
    /// 是否可以使用邀请码
    /// </summary>
    public bool canUseInvite;

    /// <summary>
    /// 头像
    /// </summary>
    public Texture2D headTexture;

    /// <summary>
    /// 运营商标记
    /// </summary>
    public string operatorvalue;


    public string opToken;
    public string token;


    /// <summary>
    /// 签名永久地址全局变量
    /// </summary>
    public string www_signing_path = string.Empty;

    /// <summary>
    /// The type is stored before the token request so the binding callback can tell which flow
    /// started it.
    /// </summary>
    public void bindingWX(int type = 0)
    {
        bindingWXcallBackSta = type;
        SYRODOR_SDK.GetWXToken();
    }

    public bool isHeadNull()
    {
        return this.headTexture == null;
    }

    public void setShowHead(UITexture ui)
    {
        // The head texture wins when set; otherwise the bundled "ui/head" resource is shown.
        if (this.headTexture != null)
        {
            ui.mainTexture = this.headTexture;
        }
        else
        {
            Texture2D tex = Resources.Load<Texture2D>("ui/head");
            ui.mainTexture = tex;
        }
    }

    /// <summary>
    /// This flag only marks that the offline panel should show; callers clear it once it has been
    /// shown.
    /// </summary>
    public void setNeedShowOffLine()
    {
        showOffLine = true;
    }

    public void clearShowOffLine()
    {
        showOffLine = false;
    }

    public bool isShowOffLine()
    {
        return showOffLine;
    }

  
}

using UnityEngine;
using LitJson;

/// <summary>
/// Á•ûÊúâÁâ©ÊüêÂá†‰∏™Êï∞ÂÄº
/// </summary>
public class GameTempData : Singleton<GameTempData>
{


    /// <summary>
    /// -1 ÈªòËÆ§0ÈîÅ ‰ªé0ÂºÄÂßã
    /// </summary>
    public int cur_max_lv = -1;

    /// <summary>
    /// ÂΩìÂâçÈÄâ‰∏≠Ë¥≠‰π∞ÁöÑÂä®Áâ©ID
    /// </summary>
    public int curSelectBuyAnimalID = 1;

    /// <summary>
    /// ÂèåÂÄç‰∏ÄÂÆö Âú®Âä®Áâ©Â§öÂÄçÊ®°ÂºèÈáåÈù¢ ÂèåÂÄçÁöÑÂä®Áâ©‰∏™Êï∞
    /// ÊØîÂ¶ÇËØ¥ 20Á∫ßÂèåÂÄç 99Á∫ßÂèåÂÄç‰∏ÄÂÖ±ÊòØ2‰∏™ÂèåÂÄç
    /// </summary>
    public int comboAnimalDoubleLvCount = 0;

    /// <summary>
    /// ÂæÆ‰ø°ÁªëÂÆöÂõûË∞É
    /// </summary>
    public int bindingWXcallBackSta = 0;
    public const int ST_NULL = 0;

    /// <summary>
    /// ÊòØÂê¶ÊòæÁ§∫ÂºïÂØº
    /// </summary>
    public bool isShowGuide = false;

    /// <summary>
    /// ÊòØÂê¶ÊòæÁ§∫Á¶ªÁ∫ø
    /// </summary>
    public bool showOffLine = false;

    /// <summary>
    /// Ëá™Â∑±ÁöÑÈÇÄËØ∑Á†Å
    /// </summary>
    public string inviteCode;

    /// <summary>
    /// ÈÇÄËØ∑‰∫∫Êï∞
    /// </summary>
    public int inviteCount;

    /// <summary>
    /// ÊòØÂê¶ÂèØ‰ª•‰ΩøÁî®ÈÇÄËØ∑Á†Å
    /// </summary>
    public bool canUseInvite;

    /// <summary>
    /// Â§¥ÂÉè
    /// </summary>
    public Texture2D headTexture;

    /// <summary>
    /// ËøêËê•ÂïÜÊ†áËÆ∞
    /// </summary>
    public string operatorvalue;


    public string opToken;
    public string token;


    /// <summary>
    /// Á≠æÂêçÊ∞∏‰πÖÂú∞ÂùÄÂÖ®Â±ÄÂèòÈáè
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

/*
 * Shows the player's profile panel with name, highest level, cat coin, friend code and head image.
 * Its buttons open settings, get-money and my-bag screens through UIManager, and they toggle two
 * in-panel overlays for showing one's own invite code and typing in someone else's. It listens for
 * head and coin refresh events, but only acts on them while visible. On open and on reShow, two
 * alpha effects play while topMark blocks clicks; the second effect's completion (key 1) removes
 * the mask. A banner ad is shown while the panel is visible and destroyed when it closes or hands
 * over to a child screen.
 */
using UnityEngine;

public class UI_User : MonoBehaviour ,ABS_UI ,GzEventInterface, UI_EffectInterface
{
    public GameObject btn_help;
    public GameObject btn_setup;
    public GameObject btn_back;

    public GameObject btn_copy;          //复制好友邀请码
    public GameObject btn_fenxiang;      //打开输入邀请码界面
    public GameObject btn_get_money;     //领红包界面
    public GameObject btn_my_money;      //我的钱包界面
    public GameObject btn_show_my_code;  //展示我的邀请码界面
    public UILabel lbl_cur_lv;           //显示最大等级
    public UILabel lbl_friend_code;      //显示好友邀请码
    public UILabel lbl_cur_cat_coin;     //显示当前金币
    public UILabel lbl_name;             //显示头像名称
    public UISprite spr_lv;              //显示头像等级的spr
    public UITexture ui_head;            //显示头像
    public UI_Effect firstEffect;        //ui头像特效
    public UI_Effect secondEffect;       //第二个效果

    /// <summary>
    /// Registered in init for E_REFRESH_HEAD and E_REFRESH_COIN, which gzEventListener then
    /// receives.
    /// </summary>
    public GzEventSystem eventSystem = new GzEventSystem();

    public GameObject subInviteUI;               //邀请子界面
    public GameObject subInviteUI_btnClose;      //邀请界面关闭按钮
    public UILabel subInviteUI_lbl_my_code;      //邀请界面我的邀请码   
    public GameObject subInviteUI_btnCopy;       //邀请界面复制按钮

    public GameObject subInputInviteUI;          //输入邀请子界面
    public UILabel subInputInviteUI_lbl_code;    //邀请界面邀请码
    public GameObject subInputInviteUI_btnClose; //邀请界面关闭按钮
    public GameObject subInputInviteUI_btnOK;    //邀请界面确认按钮


    /// <summary>
    /// Turned on by showEffect and turned off in effectOver once the effect with key 1 finishes.
    /// </summary>
    public GameObject topMark;  //防止乱点的一层mask
    
    // Use this for initialization
    void Start()
    {
 
    }
    
    // Update is called once per frame
    void Update()
    {
 
    }
    /// <summary>
    /// A missing head texture only shows a tip; setup carries on. initEffect runs last, after all
    /// click handlers are wired.
    /// </summary>
    public void init()
    {
        if (this.ui_head == null)
        {
            Tips.ShowTips("头象丢失");
        }
        UIEventListener.Get(btn_help).onClick = this.btnLogic_help;
        UIEventListener.Get(btn_setup).onClick = this.btnLogic_setup;
        UIEventListener.Get(btn_back).onClick = this.btnLogic_back;
        UIEventListener.Get(btn_copy).onClick = this.btnLogic_copy;

        UIEventListener.Get(btn_fenxiang).onClick = this.btnLogic_fenxiang;
        UIEventListener.Get(btn_get_money).onClick = this.btnLogic_getmoney;
        UIEventListener.Get(btn_my_money).onClick = this.btnLogic_mymoney;
        UIEventListener.Get(btn_show_my_code).onClick = this.btnLogic_showMyCode;
        UIEventListener.Get(subInviteUI_btnClose).onClick = this.btnLogic_sub_ui_close;
        UIEventListener.Get(subInviteUI_btnCopy).onClick = this.btnLogic_copy;
        UIEventListener.Get(btn_fenxiang).onClick = this.btnLogic_fenxiang;
        UIEventListener.Get(subInputInviteUI_btnClose).onClick = this.btnLogic_sub_input_close;
        UIEventListener.Get(subInputInviteUI_btnOK).onClick = this.btnLogic_sub_input_OK;

        this.eventSystem.addEvent(GzEventConstant.E_REFRESH_HEAD, this);
        this.eventSystem.addEvent(GzEventConstant.E_REFRESH_COIN, this);

        initEffect();
    }
    public void btnLogic_help(GameObject go)
    {
 
    }

    /// <summary>
    /// The banner is removed before settings opens. When settings closes, UIManager calls reShow
    /// here, and that shows the banner again.
    /// </summary>
    public void btnLogic_setup(GameObject go)
    {
        GameAD.destroyBannerAD();
        UIManager.Instance().openUI(UIManager.Instance().ui_setting);
    }
    /// <summary>
    /// The code is sent only when its length equals GameConfig.GetInviteCodeLen(); the mark layer
    /// is shown first. Any other length just shows a tip, and the input overlay stays open in both
    /// cases.
    /// </summary>
    public void btnLogic_sub_input_OK(GameObject go)
    {
        if (subInputInviteUI_lbl_code.text.Length == GameConfig.GetInviteCodeLen())
        {
            UI_Mark.ShowMarkLogic();
            SendProtocolLogic.SendProtocol_UseInviteCode(subInputInviteUI_lbl_code.text);
        }
        else
        {
            Tips.ShowTips("请输入正确的邀请码");
        }
    }

    public void btnLogic_sub_input_close(GameObject go)
    {
        subInputInviteUI.gameObject.SetActive(false);

    }

    /// <summary>
    /// Closing through UIManager pops this panel off the stack and calls reShow on the screen
    /// beneath it.
    /// </summary>
    public void btnLogic_back(GameObject go)
    {
        UIManager.Instance().closeUI(this);
    }

    /// <summary>
    /// Shared by btn_copy and the invite overlay's copy button. It copies the friend-code label,
    /// which refresh fills from login data.
    /// </summary>
    public void btnLogic_copy(GameObject go)
    {
        GUIUtility.systemCopyBuffer = lbl_friend_code.text;
        Tips.ShowTips("复制成功");
    }

    public void btnLogic_fenxiang(GameObject go)
    {
        Debug.LogError("点击领取小鱼干");
        subInputInviteUI.gameObject.SetActive(true);
    }

    public void btnLogic_getmoney(GameObject go)
    {
        setEffectDefaultValue();
        GameAD.destroyBannerAD();
        UIManager.Instance().openUI(UIManager.Instance().ui_getMoney);
    }

    /// <summary>
    /// The code label is filled again from GameTempData every time, just before the overlay is
    /// shown.
    /// </summary>
    public void btnLogic_showMyCode(GameObject go)
    {
        subInviteUI_lbl_my_code.text = Singleton<GameTempData>.Instance.inviteCode;
        subInviteUI.gameObject.SetActive(true);

    }
    public void btnLogic_sub_ui_close(GameObject go)
    {
        subInviteUI.gameObject.SetActive(false);
    }
    public void btnLogic_mymoney(GameObject go)
    {
        setEffectDefaultValue();
        UIManager.Instance().openUI(UIManager.Instance().ui_mybag);
        GameAD.destroyBannerAD();
    }

    /// <summary>
    /// Sets flags on the bag and cash-log panels before showing this one. refresh runs before
    /// activation so no stale values appear.
    /// </summary>
    public void openUI()
    {
        UIManager.Instance().ui_mybag.getCatLog = true;
        UIManager.Instance().ui_takeCashLog.getLog = true;
        refresh();
        this.gameObject.SetActive(true);
        GameAD.ShowBannerAD();
        showEffect();
    }

    /// <summary>
    /// Resetting the effects here means the next open starts the fade from its default values.
    /// </summary>
    public void closeUI()
    {
        setEffectDefaultValue();
        this.gameObject.SetActive(false);
        GameAD.destroyBannerAD();
    }

    /// <summary>
    /// The input-invite button is visible only while GameTempData.canUseInvite is true.
    /// </summary>
    public void refresh()
    {
        if(Singleton<GameTempData>.Instance.canUseInvite)
        {
            btn_fenxiang.gameObject.SetActive(true);
        }
        else
        {
            btn_fenxiang.gameObject.SetActive(false);
        }
        lbl_name.text = Singleton<GameServerData>.Instance.gsLoginData.getName();
        this.lbl_cur_lv.text = Singleton<GameTempData>.Instance.cur_max_lv.ToString();
        this.lbl_cur_cat_coin.text = CoinManager.Instance().cat_coin.ToString();
        this.lbl_friend_code.text = Singleton<GameServerData>.Instance.gsLoginData.getFriendCode();
        // The 1.0f makes this a floating-point division. For example, cur_max_lv 5 with a max
        // level of 20 gives a fill of 0.25.
        spr_lv.fillAmount =  (Singleton<GameTempData>.Instance.cur_max_lv * 1.0f) /(AnimalDictSystem.Instance().getMaxLv());  
        refreshHead();

    }

    /// <summary>
    /// Runs when a screen opened from this panel closes. It hides the panel, resets and restarts
    /// both effects, and shows it again with fresh data. The banner is shown again because the
    /// child-opening buttons destroyed it.
    /// </summary>
    public void reShow()
    {
        this.gameObject.SetActive(false);
        setEffectDefaultValue();
        GameAD.ShowBannerAD();
        showEffect();
        this.gameObject.SetActive(true);
        refresh();
    }

    public void showEffect()
    {
        topMark.gameObject.SetActive(true);
        firstEffect.playAlpha();
        secondEffect.playAlpha();
    }

    public void setEffectDefaultValue()
    {
        firstEffect.setAlphaDefaultValue();
        secondEffect.setAlphaDefaultValue();
    }

    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        // Events are ignored while the panel is hidden; openUI and reShow call refresh anyway.
        if(!this.gameObject.activeSelf)
        {
            return;
        }
        
        switch (key)
        {
            case GzEventConstant.E_REFRESH_COIN:
                refresh();
                break;
            case GzEventConstant.E_REFRESH_HEAD:
                refreshHead();
                break;
        }
    }
    /// <summary>
    /// When headTexture is null, the current image is left as it is.
    /// </summary>
    public void refreshHead()
    {
        if(Singleton<GameTempData>.Instance.headTexture != null)
        {
            ui_head.mainTexture = Singleton<GameTempData>.Instance.headTexture;
        }
    }
    /// <summary>
    /// Keys 0 and 1 let effectOver tell the two effects apart. Their setAlphaValue calls differ
    /// only in the second argument, 0 versus 0.25.
    /// </summary>
    public void initEffect()
    { 
        firstEffect.effect_key = 0;
        firstEffect.setEffectUI(firstEffect.gameObject, this, 0);
        firstEffect.addAlphaEffect();
        firstEffect.setAlphaValue(0.5f, 0, 0, 1);


        secondEffect.effect_key = 1;
        secondEffect.setEffectUI(secondEffect.gameObject, this, 1);
        secondEffect.addAlphaEffect();
        secondEffect.setAlphaValue(0.5f, 0.25f, 0, 1);
    }
    public void effectOver(EffectType et, int key = -1)
    {
        // Only the second effect hides topMark; the end of the first effect (key 0) is ignored.
        if(key == 1)
        {
            topMark.gameObject.SetActive(false);
        }

    }
}

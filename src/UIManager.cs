/*
 * Keeps a stack of open screens in uiList and uses it to open and close panels. openUI pushes a
 * panel and usually turns off the main ViewClick. closeUI only removes the panel on top, turns
 * ViewClick back on, and calls reShow on the panel that is then on top. Instance() finds the scene
 * object named "UIManager" on first use, and the panels are set up in two groups, initFirstUI and
 * initAllUI.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Cached by Instance() on its first call; every later call returns this same component.
    /// </summary>
    static private UIManager instance = null;
    public ViewColumnSystem ui_column;
    public UI_Shop ui_Shop;
    public UI_Loading ui_loading;
    public UI_Accelerate ui_accelerate;
    public UI_Task ui_task;
    public UI_DoubleReward ui_doubleReward;
    public UI_OffLine ui_offline;
    public ViewClick vc;
    public UI_Work ui_work;
    public UI_Map ui_map;
    public UI_Shake ui_shake;
    public UI_Login ui_login;
    public UI_Mark ui_mark;
    public Tips ui_tips;
    public UI_User ui_user;
    public UI_GetMoney ui_getMoney;
    public UI_MyBag ui_mybag;
    public UI_TakeCashLog ui_takeCashLog;
    public UI_ComboDoubleLv ui_comboDoubleLv;
    public UI_NihongLight ui_light;
    public UI_Confirm ui_confirm;
    public UI_Guide ui_guide;
    public UI_Privacy ui_privacy;
    public UI_Setting ui_setting;

    /// <summary>
    /// Works as a stack: the last element is the topmost open screen, and closeUI only ever removes
    /// from the end.
    /// </summary>
    public List<ABS_UI> uiList = new List<ABS_UI>();

    static public UIManager Instance()
    {
        if (instance == null)
        {
            instance = GameObject.Find("UIManager").GetComponent<UIManager>();
        }
        return instance;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void refreshAll()
    {

    }
    public void openDoubleRewardOfSign()
    {

    }
    /// <summary>
    /// Passing false keeps ViewClick enabled. The panel is pushed before its openUI runs, so
    /// getLastUI() already returns it while it opens.
    /// </summary>
    public void openUI(ABS_UI ui, bool setClickLogic = true)
    {
        if(setClickLogic)
        {
            vc.setEnable(false);
        }
        uiList.Add(ui);
        ui.openUI();
    }

    /// <summary>
    /// Acts only when the top panel is an ABS_AD_UI. Any other top panel, or an empty stack, just
    /// logs an error.
    /// </summary>
    public void closeUIOfAD()
    {
        if(getLastUI() is ABS_AD_UI)
        {
            (getLastUI() as ABS_AD_UI).adOver();
        }
        else
        {
            Debug.LogError("不是广告类型UI" + getLastUI()?.GetType());
        }
    }
   /// <summary>
   /// Closes the current top panel without enabling ViewClick and without calling reShow on the
   /// panel beneath, because the new panel covers it at once. openUI then disables ViewClick again.
   /// </summary>
   public void openUIOfCloseCur(ABS_UI ui)
    {
        this.closeUI(null,false , false); 
        openUI(ui);       
    }
    //setViewClickEnable 设置是否使用界面后界面可以使用
    //runReShow 用于开广告时为接受广告返回值
    public void closeUI(ABS_UI ui, bool setViewClickEnable = true,bool runReShow = true)
    {
        // A null argument means "close whatever is on top".
        if (ui == null)
        {
            ui = getLastUI();
        }
        // This runs before the top-of-stack check, so ViewClick is re-enabled even when the close
        // does not match.
        if (setViewClickEnable)
        {
            vc.setEnable(true);
        }
        ABS_UI lastUI = getLastUI();
        // Only the topmost panel can close. On a mismatch the list is left unchanged, and the
        // whole stack is logged and shown as a tip.
        if (lastUI == ui)
        {
            ui.closeUI();
            uiList.RemoveAt(uiList.Count - 1);
            ABS_UI nowLast = getLastUI();
            if (nowLast!= null)
            {
                Debug.LogError("当前界面是" + nowLast.GetType());
                if(runReShow)
                {
                    nowLast.reShow();
                }
            }
        }
        else
        {
            Debug.LogError("关闭UI时出错");
            Tips.ShowTips("关闭UI时不正常 last " + lastUI?.GetType() + ": close ui" + ui.GetType());
            for (int i = 0; i < uiList.Count; i++)
            {
                Debug.LogError("第" + i + "个UI是" + uiList[i].GetType());
            }
        }
    }
    /// <summary>
    /// Sets up the main game panels. The login-stage panels (tips, mark, login, privacy) are in
    /// initFirstUI instead.
    /// </summary>
    public void initAllUI()
    {
        Instance().ui_accelerate.init();
        Instance().ui_Shop.init();
        Instance().ui_task.init();
        Instance().ui_doubleReward.init();
        Instance().ui_offline.init();
        Instance().ui_work.init();
        Instance().ui_map.init();
        Instance().ui_shake.init();
        Instance().ui_setting.init();
        ui_mybag.init();
        ui_user.init();
        ui_getMoney.init();
        ui_comboDoubleLv.init();
        ui_light.init();
        ui_confirm.init(); 
        ui_takeCashLog.init();
    }

    public void initFirstUI()
    {
        ui_tips.init();
        ui_mark.init();
        ui_login.init();
        ui_privacy.init();
    }
    /// <summary>
    /// Returns null when no panel is open, which closeUI and closeUIOfAD both allow for.
    /// </summary>
    public ABS_UI getLastUI()
    {
        ABS_UI ui = null;
        if (uiList.Count > 0)
        {
            ui = uiList[uiList.Count - 1];
        }
        return ui;
    }


}

/*
 * Supplies GzNode with its type names and carries out the per-type button logic. Each constant
 * FT_* equals the position of its name in funNames, so the index GzNode picks maps straight onto a
 * case in subRefreshAllBtnLogic. Every refresh first hides all six buttons. A call with button
 * index -1 then labels, and so shows, the buttons for the type, while an index of 0 or more runs
 * the action for that button. funLogic does both in turn, so labels that show state change right
 * after an action.
 */
using UnityEngine;

public class GzNodeInstantiate : GzNodeInterface ,GzEventInterface
{
    private GzNode gzNode;

    public GameObject fun1;
    public GameObject fun2;
    public GameObject fun3;
    public GameObject fun4;
    public GameObject fun5;
    public GameObject fun6;

    /// <summary>
    /// Owned by this component and released in OnDestroy.
    /// </summary>
    private GzEventSystem eventSystem = new GzEventSystem();

    /// <summary>
    /// The constants run from 0 to 11 with no gaps, matching the twelve entries of funNames by
    /// position, for example FT_TEST = 11 picks "测试".
    /// </summary>
    public const int FT_DEFAULT = 0;
    public const int FT_HTTP = FT_DEFAULT + 1;
    public const int FT_HTTPS = FT_HTTP + 1;
    public const int FT_TOUTIAO_INIT = FT_HTTPS + 1;
    public const int FT_TOUTIAO_REWARD = FT_TOUTIAO_INIT + 1;
    public const int FT_TOUTIAO_INFORMATION_FLOW = FT_TOUTIAO_REWARD + 1;
    public const int FT_TOUTIAO_INSERT_PAGE = FT_TOUTIAO_INFORMATION_FLOW + 1;
    public const int FT_TOUTIAO_BANNER = FT_TOUTIAO_INSERT_PAGE + 1;
    public const int FT_TOUTIAO_EXPRESS_BANNER = FT_TOUTIAO_BANNER + 1;
    public const int FT_TOUTIAO_NATIVE_INTERSTITIAL = FT_TOUTIAO_EXPRESS_BANNER + 1;
    public const int FT_TOUTIAO_FULL_SCREEN = FT_TOUTIAO_NATIVE_INTERSTITIAL + 1;
    public const int FT_TEST = FT_TOUTIAO_FULL_SCREEN + 1;


    private string[] funNames = {"功能","HTTP","HTTPS","头条初始","头条奖励","信息流","插页","banner","模板bn","源生插页","全屏","测试"};
    
    /// <summary>
    /// Copies the button references that GzNode found in its Start, so it must be called after
    /// those lookups.
    /// </summary>
    public override void setGzNode(GzNode _gzNode)
    {
        gzNode = _gzNode;
        fun1 = gzNode.fun1;
        fun2 = gzNode.fun2;
        fun3 = gzNode.fun3;
        fun4 = gzNode.fun4;
        fun5 = gzNode.fun5;
        fun6 = gzNode.fun6;
    }

    public override void initFunName(){
        gzNode.setFunName(funNames);
    }

    /// <summary>
    /// Index -1 labels three buttons. Indices 0 to 2 run save, load and clear on the GameVarData
    /// singleton.
    /// </summary>
    public void initDefault(int index)
    {
        switch (index)
        {
            case -1:
                setButtonLbl(fun1, "保存");
                setButtonLbl(fun2, "读取 ");
                setButtonLbl(fun3, "清除");
                break;
            case 0:
                Singleton<GameVarData>.Instance.SaveAll();
                break;
            case 1:
                Singleton<GameVarData>.Instance.LoadAll();
                break;
            case 2:
                Singleton<GameVarData>.Instance.clearAll();
                break;
        }
    }

    public override void setButtonLbl(GameObject go , string name){
        gzNode.setButtonLbl(go, name);
    }

    /// <summary>
    /// Runs at the start of every refresh. Because setButtonLbl reactivates each button it labels,
    /// only the buttons the current type labels stay visible.
    /// </summary>
    public void hideAll()
    {
        fun1.SetActive(false);
        fun2.SetActive(false);
        fun3.SetActive(false);
        fun4.SetActive(false);
        fun5.SetActive(false);
        fun6.SetActive(false);
    }

    public override void funLogic(int functionTypeIndex, int funIndex)
    {
        // The first pass runs the clicked button's action. The second pass uses the default -1 to
        // relabel, so labels built from state pick up the change at once.
        subRefreshAllBtnLogic(functionTypeIndex,funIndex);
        subRefreshAllBtnLogic(functionTypeIndex);
    }

    public override void subRefreshAllBtnLogic(int functionTypeIndex,int funIndex = -1)
    {
        hideAll();
        // A type with no case here, such as FT_HTTP or FT_HTTPS, just leaves all six buttons
        // hidden.
        switch (functionTypeIndex)
        {
            case FT_DEFAULT:
                initDefault(funIndex);
                break;
            case FT_TOUTIAO_INIT:
                initToutiaoInit(funIndex);
                break;
            case FT_TOUTIAO_REWARD:
                initToutiaoReward(funIndex);
                break;
            case FT_TOUTIAO_INFORMATION_FLOW:
                initToutiaoInformationFlow(funIndex);
                break;
            case FT_TOUTIAO_BANNER:
                initToutiaoBanner(funIndex);
                break;
            case FT_TOUTIAO_INSERT_PAGE:
                initToutiaoInsertPage(funIndex);
                break;
            case FT_TOUTIAO_EXPRESS_BANNER:
                initToutiaoExpressBanner(funIndex);
                break;
            case FT_TOUTIAO_NATIVE_INTERSTITIAL:
                initToutiaoNativeInterstitial(funIndex);
                break;
            case FT_TOUTIAO_FULL_SCREEN:
                initToutiaoFullScreen(funIndex);
                break;
            case FT_TEST:
                initTest(funIndex);
                break;
        }
    }
    
    public void Start()
    {
        
    }

    public void OnDestroy()
    {
        // Releases the event system owned by this component when the object is destroyed.
        eventSystem.onDestroy();
    }
    
    public void gzEventListener(int key, GzEventParam eventParam = null)
    {
        
    }
    
    public void initToutiaoInsertPage(int funIndex)
    {
        
    }

    public void initToutiaoBanner(int funIndex)
    {
        switch(funIndex)
        {
            // Labels all six buttons. Only button index 1 is wired to a call here.
            case -1:
                setButtonLbl(fun1, "加载");
                setButtonLbl(fun2, "显示");
                setButtonLbl(fun3, "清除");
                setButtonLbl(fun4, "6*4");
                setButtonLbl(fun5, "6*5");
                setButtonLbl(fun6, "信息流");
                break;
            case 0:
                break;
            case 1:
                AD_CSJ.Instance().ShowNativeBannerAd();
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
        }
    }

    public void initToutiaoInit(int funIndex)
    {
        switch (funIndex)
        {
            // Labels two buttons: the first calls create on AD_CSJ.Instance(), and the second
            // calls init.
            case -1:
                setButtonLbl(fun1, "init");
                setButtonLbl(fun2, "测试");
                break;
            case 0:
                AD_CSJ.Instance().create();
                break;
            case 1:
                AD_CSJ.Instance().init();
                break;
            case 2:
                AD_Message.clearText();
                break;
        }
    }

    public void initToutiaoReward(int funIndex)
    {
        switch (funIndex)
        {
            case -1:
                // Labels three buttons. Only button index 0 triggers a load here.
                setButtonLbl(fun1, "读取");
                setButtonLbl(fun2, "显示");
                setButtonLbl(fun3, "销毁");
                break;
            case 0:
                AD_CSJ.Instance().loadAD_Reward();
                break;
            case 1:
                break;
        }
    }

    public void initToutiaoInformationFlow(int funIndex)
    {
        
    }

    public void initToutiaoExpressBanner(int funIndex)
    {
        
    }

    public void initToutiaoNativeInterstitial(int funIndex)
    {
        
    }

    public void initToutiaoFullScreen(int funIndex)
    {
        
    }

    public void initTest(int funIndex)
    {
        switch (funIndex)
        {
            case -1:
                // The label includes the current flag value through bool.ToString, for example
                // "测试False".
                setButtonLbl(fun1, "测试"+Singleton<GzTest>.Instance.TEST_SUB_GOLD);
                setButtonLbl(fun2, "显示假登录");
                break;
            case 0:
                // Flips the flag. The relabel pass in funLogic then changes the label, for example
                // from "测试False" to "测试True".
                Singleton<GzTest>.Instance.TEST_SUB_GOLD = !Singleton<GzTest>.Instance.TEST_SUB_GOLD;
                break;
            case 1:
                UIManager.Instance().ui_login.showTestLogin();
                break;
        }
    }
}

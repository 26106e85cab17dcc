using UnityEngine;
using System;

/// <summary>
/// 游戏主类
/// </summary>
public class MainGame : SingletonMono<MainGame>
{
    /// <summary>
    /// 标记，游戏是否开始初始化动作，即在create动作执行完后开始执行覆盖方法
    /// 这样可以做到摄像机场景里面使用
    /// </summary>
    public bool beginInit = false;
    public DefaultSystemOfVector waitProtocolList = new DefaultSystemOfVector();

    public void Start()
    {
      
    }

    /// <summary>
    /// The tables are read and the state is set to 0 before beginInit lets Update run the state
    /// machine.
    /// </summary>
    public void startInit() {
        beginInit = true;
        GzEventManager.Instance().triggerEvent(100, null);
        ReadText.Instance.readAll();
        GameSta.Instance.setGameSta(0);
        GzTK.Init();
    }

    // 更新
    public void Update()
    {
        if (beginInit) {
            updateOfMainGame();
            
        }
        
    }

    /// <summary>
    /// Each frame runs one step of the current state, so each state change takes effect on the next
    /// frame.
    /// </summary>
    public void updateOfMainGame()
    {
        switch (GameSta.Instance.cur_Game_Sta)
        {
            case 0:
                gameStaInit();
                break;
            case 1:
                gameStaLogin();
                break;
            case 2:
                gameStaLoad();
                break;
            case 3:
                gameStaGame();
                break;
        }

    }
    public void loadVarData()
    {
        GameVarData.Instance.LoadAll();
    }


    public void gameStaInit()
    {

        UIManager.Instance().initFirstUI();
        GameLogic.Instance.initEvent();
        GzEventManager.Instance().triggerEvent(200, null);
        GameSta.Instance.setGameSta(1);
        GameSta.Instance.setSubLoginSta(0);
        GzEventManager.Instance().triggerEvent(201, null);
    }

    public void gameStaLogin()
    {
        switch (GameSta.Instance.cur_Login_Sta)
        {
            // The sub-state moves to 3 before initLogic so the login starts only once. State 3
            // waits until other code sets it to 4.
            case 0:

                GameSta.Instance.setSubLoginSta(3);
                GameServerData.Instance.initLogic();
                break;
            case 3:
                break;
            case 4:
                Debug.LogError("登录完成 开始加载");
                GameSta.Instance.setSubLoadingSta(0);
                GameSta.Instance.setGameSta(2);
                break;
        }
    }

    /// <summary>
    /// 加载游戏数据操作
    /// </summary>
    public void gameStaLoad()
    {


        // Each loading sub-step runs on its own frame, in order 0 to 5.
        switch (GameSta.Instance.cur_Sub_Sta)
        {
            case 0:
                GameSta.Instance.setSubLoadingSta(1);

                GzEventManager.Instance().triggerEvent(202, null);
                break;
            case 1:
                loadVarData();
                GameSta.Instance.setSubLoadingSta(2);
                GzEventManager.Instance().triggerEvent(203, null);
                break;
            case 2:



                CreateHttpParam chp = SendProtocolLogic.SendProtocol_GetAnimalVarSystem();


                // The protocol key must parse as an int. It is registered with 0 (pending) until
                // setValue marks it 1.
                waitProtocolList.putData(new KeyValue(int.Parse(chp.key), 0));


                GameSta.Instance.setSubLoadingSta(3);
                break;
            case 3:

                // The server date is set from the local clock once every pending protocol has
                // answered.
                if (waitSynchOver())
                {
                    GameVarData.Instance.serverDateTime = System.DateTime.Now;
                    GameSta.Instance.setSubLoadingSta(4);
                    GzEventManager.Instance().triggerEvent(204, null);

                    GameLogic.CheckAllData();
                }
                break;
            case 4:

                // The view is built only after the data has been checked in the step before.
                initViewLogic();

                GzEventManager.Instance().triggerEvent(300, null);
                GameSta.Instance.setSubLoadingSta(5);

                break;
            case 5:

                GzEventManager.Instance().triggerEvent(301, null);

                

                UIManager.Instance().ui_column.setFirstShow();
                UIManager.Instance().openUI(UIManager.Instance().ui_column, false);

                if (GameTempData.Instance.isShowGuide)
                {
                    UIManager.Instance().ui_guide.show();
                }

                UIManager.Instance().ui_loading.hide();
                GameSta.Instance.setGameSta(3);

                GameTime.Instance.startTime();

                GameVarData.Instance.checkTime();



                GzEventManager.Instance().triggerTaskEvent(GzEventParam.GetTaskParam(10, 0));
                GameVarOtherData.Instance().checkOffLineCoin();


                loadAD();

                GzEventManager.Instance().triggerEvent(13000, null);


                break;
        }
    }

    public void gameStaGame()
    {
    }

    public void initViewLogic()
    {
        ViewQuote.instance.viewAnimalSystem.init();
        ViewQuote.instance.viewAnimalSystem.checkData();
        UIManager.Instance().initAllUI();
        ViewQuote.instance.viewAnimalSystem.refreshAll();
    }


    public void loadAD()
    {
        Singleton<GameAD>.Instance.initEvent();
        GameAD.LoadReward();
    }

    /// <summary>
    /// Returns true only when no entry is still 0; an empty list counts as done.
    /// </summary>
    public bool waitSynchOver()
    {
        for (int i = 0; i < waitProtocolList.size(); i++)
        {
            if (waitProtocolList.getKeyValueOfIndex(i).getValueOfInt() == 0)
            {
                return false;
            }
        }
        return true;
    }

    public void setValue(int key)
    {
        waitProtocolList.getKeyValueOfKey(key).setValue(1);
    }
}

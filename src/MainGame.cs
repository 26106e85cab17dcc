/*
 * Drives startup as a per-frame state machine. Update does nothing until startInit sets beginInit;
 * after that, each frame runs the one handler for the current GameSta state or substate, so every
 * transition takes effect on the next frame. The path goes GS_INIT, then GS_LOGIN, which waits
 * until cur_Login_Sta becomes LS_LOGIN_COMPLETE. GS_LOAD then steps through dictionaries, saved
 * variables, server sync, view setup and hiding the loading screen, and the path ends in GS_GAME.
 * waitProtocolList records each request sent during sync with value 0 until setValue marks it 1.
 */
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
    /// <summary>
    /// Entries are keyed by the protocol key parsed as an int; a value of 0 means pending and 1
    /// means answered.
    /// </summary>
    public DefaultSystemOfVector waitProtocolList = new DefaultSystemOfVector();

    public void Start()
    {
      
    }

    public void startInit() {
        beginInit = true;
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_INIT, null);
        // All text tables are read synchronously here, before the first state handler runs on a
        // later frame.
        ReadText.Instance.readAll();
        GameSta.Instance.setGameSta(GameSta.GS_INIT);
        GzTK.Init();
    }

    // 更新
    public void Update()
    {
        if (beginInit) {
            updateOfMainGame();
            
        }
        
    }

    public void updateOfMainGame()
    {
        switch (GameSta.Instance.cur_Game_Sta)
        {
            case GameSta.GS_INIT:
                gameStaInit();
                break;
            case GameSta.GS_LOGIN:
                gameStaLogin();
                break;
            case GameSta.GS_LOAD:
                gameStaLoad();
                break;
            case GameSta.GS_GAME:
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
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_LOADING, null);
        GameSta.Instance.setGameSta(GameSta.GS_LOGIN);
        // Resetting the login substate to LS_NULL makes the next frame's gameStaLogin start the
        // server login once and then move on to LS_LOGIN.
        GameSta.Instance.setSubLoginSta(GameSta.LS_NULL);
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_LOADING_DICT, null);
    }

    public void gameStaLogin()
    {
        switch (GameSta.Instance.cur_Login_Sta)
        {
            case GameSta.LS_NULL:

                GameSta.Instance.setSubLoginSta(GameSta.LS_LOGIN);
                GameServerData.Instance.initLogic();
                break;
            case GameSta.LS_LOGIN:
                // Nothing happens in this substate; it repeats every frame until code elsewhere
                // sets LS_LOGIN_COMPLETE.
                break;
            case GameSta.LS_LOGIN_COMPLETE:
                Debug.LogError("登录完成 开始加载");
                GameSta.Instance.setSubLoadingSta(GameSta.SS_LOAD_DICT);
                GameSta.Instance.setGameSta(GameSta.GS_LOAD);
                break;
        }
    }

    /// <summary>
    /// 加载游戏数据操作
    /// </summary>
    public void gameStaLoad()
    {


        switch (GameSta.Instance.cur_Sub_Sta)
        {
            case GameSta.SS_LOAD_DICT:
                GameSta.Instance.setSubLoadingSta(GameSta.SS_LOAD_VAR);

                GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_LOADING_VAR, null);
                break;
            case GameSta.SS_LOAD_VAR:
                loadVarData();
                GameSta.Instance.setSubLoadingSta(GameSta.SS_SYNCH);
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_LOADING_SYNCH_SERVER, null);
                break;
            case GameSta.SS_SYNCH:



                // The returned key is passed to int.Parse below, so a key that is not numeric
                // throws at this step.
                CreateHttpParam chp = SendProtocolLogic.SendProtocol_GetAnimalVarSystem();


                // Registering the key with 0 holds SS_SYNCH_WAIT until setValue is called with the
                // same key.
                waitProtocolList.putData(new KeyValue(int.Parse(chp.key), 0));


                GameSta.Instance.setSubLoadingSta(GameSta.SS_SYNCH_WAIT);
                break;
            case GameSta.SS_SYNCH_WAIT:

                if (waitSynchOver())
                {
                    // serverDateTime is set from the local clock at the moment the sync completes.
                    GameVarData.Instance.serverDateTime = System.DateTime.Now;
                    GameSta.Instance.setSubLoadingSta(GameSta.SS_SET_VIEW_DATA);
                    GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_LOADING_VIEW, null);

                    GameLogic.CheckAllData();
                }
                break;
            case GameSta.SS_SET_VIEW_DATA:

                initViewLogic();

                GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_START_GAME, null);
                GameSta.Instance.setSubLoadingSta(GameSta.SS_HIDE_LOADING);

                break;
            case GameSta.SS_HIDE_LOADING:

                GzEventManager.Instance().triggerEvent(GzEventConstant.E_STA_HIDE_LOADING, null);

                

                // The order is: show the column UI, show the guide if flagged, hide the loading
                // UI, switch to GS_GAME, and then start the time, task, offline-coin, ad and timer
                // logic.
                UIManager.Instance().ui_column.setFirstShow();
                UIManager.Instance().openUI(UIManager.Instance().ui_column, false);

                if (GameTempData.Instance.isShowGuide)
                {
                    UIManager.Instance().ui_guide.show();
                }

                UIManager.Instance().ui_loading.hide();
                GameSta.Instance.setGameSta(GameSta.GS_GAME);

                GameTime.Instance.startTime();

                GameVarData.Instance.checkTime();



                GzEventManager.Instance().triggerTaskEvent(GzEventParam.GetTaskParam(GameTaskConstant.TTS_LOGIN, 0));
                GameVarOtherData.Instance().checkOffLineCoin();


                loadAD();

                GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BEGIN_TIMER, null);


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

    public bool waitSynchOver()
    {
        // Returns false on the first entry still at 0; an empty list returns true at once.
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
        // The key must have been registered in SS_SYNCH so that a matching entry exists to mark as
        // answered.
        waitProtocolList.getKeyValueOfKey(key).setValue(1);
    }
}

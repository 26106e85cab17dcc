/*
 * Server-facing game state: it owns the login record, drives startup login from local data, and
 * runs the step flows that turn a reward, shake or double-level action into a server request once
 * the ad result is known. Reward actions move setp from 1 to 2 to 3 on actionParam, and each step
 * refuses to run unless the previous one did, so only the first completion sends a request. It
 * also listens for login, user-info and head-download events, chaining login success into a
 * user-info request, and caches the WeChat head image on disk.
 */
using UnityEngine;
using LitJson;
using System;
using System.IO;

/** 和服务器有关的游戏数据 */
public class GameServerData : Singleton<GameServerData>,GzEventInterface{
    /// <summary>
    /// initLogic replaces this instance, so listeners registered before that call are lost.
    /// </summary>
    private GzEventSystem eventSystem = new GzEventSystem();
   
    //游戏登录的数据类
    public GS_LoginData gsLoginData = new GS_LoginData();

    /** 提现记录数据 */
    public Protocol_Data_TakeCashList takeCashLogList= new Protocol_Data_TakeCashList();

    //2号协议返回的用户信息数据类
    Protocol_Data_UserInfo server_200_Protocol_UserInfo;


    //2019年12月27日14:33:04 : 正在注册到标记
    private const int S_REG_INIT = 0;
    private const int S_REG_BEGIN = 1;
    private const int S_REG_WAIT = 2;
    private const int S_REG_OVER = 3;
    /** 注册状态 */
    public int sta_register;


    /** 点击广告时上传的行为 */
    public ActionToServerParam actionParam = new ActionToServerParam();
    /** 甩一甩操作上传的数据 */
    public ActionToServerParam actionOfShake = new ActionToServerParam();
    /// <summary>
    /// Separate action record for map unlock, kept apart from actionParam.
    /// </summary>
    public ActionToServerParam actionOfunMap = new ActionToServerParam();
    /** 动物升级双倍 */
    public ActionToServerParam actionDoubleUpLv = new ActionToServerParam();
    
    

    /**当前正在使用的广告的Key */
    public string curADKey;


    /** 游戏内关系数据初始化 */
    public void initLogic() {
        Debug.LogError("--------------GameServerData.initLogic");

        // A new event system on each call keeps this listener from being registered twice on the
        // same system.
        eventSystem = new GzEventSystem();
        
        eventSystem.addEvent(GzEventConstant.E_SERVER_LOGIN_SUCCESS, this);
        eventSystem.addEvent(GzEventConstant.E_SERVER_GET_USER_INFO_SUCCESS, this);
        //2019年12月20日14:46:35:用来标记一下下载图片完成了
        eventSystem.addEvent(GzEventConstant.E_LOGIC_DOWNLOAD_HEAD_IMG, this);


        /** 新登录界面转移还没完成. 它现在还在主游戏数据层里 */
        UIManager.Instance().ui_login.init();
        // The login UI is initialised and opened before local data is checked, so it is visible
        // while the token login runs.
        UIManager.Instance().openUI(UIManager.Instance().ui_login, true);

        Singleton<GameServerData>.Instance.loadLocalLogic();
    }

    /** 加载本地 登录数据 */
     public void loadLocalLogic() {
        StringBuffer sb = new StringBuffer();
        // Reads the JSON saved by GS_LoginData.saveLocalData.
        string localData = GzSave.LoadDataOfJson(GameConstant.js_login_user_info);

        sb.append("读取本地用户信息 " + localData);
        GS_LoginData ldata = GS_LoginData.Parse(localData);

        // On a parse failure the current gsLoginData is kept. On a fresh start that is the default
        // record with LT_NULL, so the check below takes the registration branch.
        if (ldata != null) {
            
            this.gsLoginData = ldata;
            sb.append("有效本地信息");
        } else {
            // No usable local data means a new player, so the guide is flagged and the privacy
            // notice is shown.
            Singleton<GameTempData>.Instance.isShowGuide = true;
            sb.append("无效的本地信息 检查是不是loginType没有在登录协议中赋值");
            UI_Privacy.showPrivacy(0, true);
        }

        //有数据,肯定当前已经有账户了,进行登录
        if (Singleton<GameServerData>.Instance.gsLoginData.isHasLoginData()) {
            //如果有登录数据,进行登录,不用进行隐私协议的显示.
            sb.append("有登录数据，进行登录");
            // Logging in by token returns the request description, which is used here only for the
            // trace.
            CreateHttpParam cp = SendProtocolLogic.SendProtocol_LoginOfToken();
            sb.append("登录信息为" + cp.getFullPath());
        } else {
            sb.append("没有登录数据，进行注册");
            // Without login data, the loading screen is hidden so the player can register through
            // the login UI.
            UIManager.Instance().ui_loading.hide();
        }
    }


    /** 实现监听事件接口 */

    public void gzEventListener(int key, GzEventParam eventParam = null) {
        switch (key) {
            case GzEventConstant.E_SERVER_LOGIN_SUCCESS:
                //当登录成功时
                event_logic_loginSuccess();
                break;
            case GzEventConstant.E_SERVER_GET_USER_INFO_SUCCESS:
                event_logic_getUserInfoSuccess();
                break;
            case GzEventConstant.E_LOGIC_DOWNLOAD_HEAD_IMG:
                Debug.LogError("下载图片完成");
                downloadTextureOver(eventParam);
                break;
        }
    }

    /** 登录成功发送的请求下载用户信息 */
    public void event_logic_loginSuccess() {
        // First link of the login chain: login success requests user info, and the success event
        // for that request then completes login.
        SendProtocolLogic.SendProtocol_GetUserInfoData();
    }

    /** 得到用户相关成功 关闭登录界面 离开游戏加载界面进去游戏界面。成功*/
    public void event_logic_getUserInfoSuccess() {
        Debug.LogError("获取用户信息完成");
        // Marks login as complete and closes the login UI.
        Singleton<GameSta>.Instance.setSubLoginSta(GameSta.LS_LOGIN_COMPLETE);
        UIManager.Instance().closeUI(UIManager.Instance().ui_login, true, true);

    }

    //reward 用的这个
    public void setActionValueOfSetp1(int action_type) {
        // Starts a fresh step-1 record that holds only the action type.
        this.actionParam = new ActionToServerParam();
        this.actionParam.actionType = action_type;
        this.actionParam.setp = 1;
    }

    //最主要的界面在用这个-----------------------------------------
    public void setActionValueOfSetp1(ActionToServerParam param) {
        // Keeps the caller's object rather than a copy, so later changes made by the caller are
        // seen here; setp is forced to 1.
        this.actionParam = param;
        this.actionParam.setp = 1;
        Debug.LogError("设置获取金币第1步"+ param.actionType + " : "+ actionParam.addDefaultCatCoin);
    }

    //以下三个设置完成之后,设置事件流程将会转到 是否已完成的流程
    /** 设置广告阶段获得点击广告看到了广告 */
    public void setAddCoinValueOfSetp2OfAD(string uuid) {
        // Runs only right after step 1; a repeated ad callback finds setp at 2 or 3 and returns.
        if (this.actionParam.setp != 1) {
            return;
        }
        this.actionParam.setp = 2;
        this.actionParam.isAD = true;
        // The ad's uuid is carried to the server request in otherParam.
        this.actionParam.otherParam = uuid;

        setAddCoinValueOfSetp3();
    }

    /** 设置广告阶段获点击广告,没看广告 */
    public void setAddCoinValueOfSetp2OfNoAD() {
        
        Debug.LogError("不看广告拿金币" + actionParam.setp);
        if (this.actionParam.setp != 1)
        {
            return;
        }
        // Step 2 is set even for the selling screen, so a later duplicate call stops at the setp
        // check.
        this.actionParam.setp = 2;
        //售卖界面的领取不走协议
        if (actionParam.actionType == GameConstant.CGT_BUY_ANIMAL) {
            // Selling-screen rewards stop at step 2 and send nothing.
            return;
        }
        setAddCoinValueOfSetp3();
    }

    /** 点击广告并成功后自动进行请求数据. 第三步. 根据行为类型发送请求数据*/
    public void setAddCoinValueOfSetp3() {
        // Prevents a second send: after the switch, setp is 3, so e.g. a CGT_BOX action sends
        // SendProtocol_GetFlyBox once and any further call returns here.
        if (this.actionParam.setp != 2)
        {
            return;
        }

        StringBuffer sb = new StringBuffer();
        sb.append("产生领取金币完成 事件类型" + this.actionParam.actionType);
        
        this.actionParam.setp = 3;
        // Each action type selects its own request: the seven sign types share one request and the
        // two task types share another. CGT_BUY_ANIMAL and types not listed send nothing, although
        // setp is already 3.
        switch (this.actionParam.actionType) {
            case GameConstant.CGT_BOX:
                SendProtocolLogic.SendProtocol_GetFlyBox(this.actionParam);
                break;
            case GameConstant.CGT_WORK:
                SendProtocolLogic.SendProtocol_GetWorkReward(this.actionParam);
                break;
            case GameConstant.CGT_UP_LV:
                SendProtocolLogic.SendProtocol_GetComboReward(this.actionParam);
                break;
            //签到
            case GameConstant.CGT_SIGN_1:
            case GameConstant.CGT_SIGN_2:
            case GameConstant.CGT_SIGN_3:
            case GameConstant.CGT_SIGN_4:
            case GameConstant.CGT_SIGN_5:
            case GameConstant.CGT_SIGN_6:
            case GameConstant.CGT_SIGN_7:
                SendProtocolLogic.SendProtocol_Sign(this.actionParam);
                break;
            //两个任务奖励
            case GameConstant.CGT_DAY_TASK:
            case GameConstant.CGT_GAME_TASK:
                SendProtocolLogic.SendProtocol_GetTaskReward(this.actionParam);
                break;
            case GameConstant.CGT_UNLOCK_MAP:
                SendProtocolLogic.SendProtocol_GetUnLockMapReward(this.actionParam);
                break;
            //售卖界面的领取
            case GameConstant.CGT_BUY_ANIMAL:
                break;
        }
    }

    /** 设置甩一甩操作的行为数据 */
    public void setShakeAction(int shakeType) {
        // Each shake starts from a fresh record; setShakeActionOfAD then adds the ad uuid, and
        // setShakeOver sends the record and resets it.
        actionOfShake = new ActionToServerParam();
        actionOfShake.shake_type = shakeType;
    }
    /** 看广告 */
    public void setShakeActionOfAD(string uuid) {
        actionOfShake.isAD = true;
        actionOfShake.otherParam = uuid;
    }

    /** 甩一甩操作动作 完成. 发送参数类和UID到服务器. 并将数据类归零 */
    public void setShakeOver(RewardItem ri) { 
        // Sends whatever the record holds, so without an earlier setShakeActionOfAD it goes out
        // with isAD false.
        SendProtocolLogic.SendProtocol_Shake(actionOfShake);
        actionOfShake = new ActionToServerParam();
    }

    /// <summary>
    /// Unlike the reward flow, there is no step counter; the record is only stored until an ad
    /// result arrives.
    /// </summary>
    public void setAddDoubleLvOfSetp1(ActionToServerParam param) {
        this.actionDoubleUpLv = param;
    }
    public void setAddDoubleLvOfSetp2OfAD(string uuid) {
        Debug.LogError("看广告升级");
        this.actionDoubleUpLv.isAD = true;
        this.actionDoubleUpLv.otherParam = uuid;

        // Both the ad and no-ad paths end in step 3, which always sends the request.
        setAddDoubleLvOfSetp3();
    }

    /** 设置广告阶段获点击广告.但是没看广告; */
    public void setAddDoubleLvOfSetp2OfNoAD(){
        Debug.LogError("不看广告 不升级");
        this.actionDoubleUpLv.isAD = false;

        setAddDoubleLvOfSetp3();
    }

    /** 看广告后的逻辑 */
    public void setAddDoubleLvOfSetp3() {
        Debug.LogError("看广告逻辑结束");
        if (this.actionDoubleUpLv .isAD) {
            Debug.LogError("看过广告");
            int curPositionID = actionDoubleUpLv.column_id;
            // When an ad was watched, the animal at column_id is upgraded locally before the
            // request is sent, so play continues without waiting; the position must exist.
            ColumnPositionItem curPositionItem =  ColumnManager.Instance().getCurColumnSystem().getColumnItemOfKey(curPositionID);
            //本地进行一下升级，还没有服务器查询，但可以接着玩不等了
            curPositionItem.upLvLogic(false);
            SendProtocolLogic.SendProtocol_ADUpAnimalLv(this.actionDoubleUpLv);
        } else {
            Debug.LogError("没看过广告");
            // Without an ad, nothing changes locally, but the request still goes out with isAD
            // false.
            SendProtocolLogic.SendProtocol_ADUpAnimalLv(this.actionDoubleUpLv);
        }
    }

    /** 获取一个新的AD参数  */
    public AD_To_Server_Param getNewADExtraParam() {
        // Counts seconds since 1970-01-01 from local time, rounded by Convert.ToInt64; e.g. user
        // "u1" at 1000.4 seconds gives the key "u1_1000". Two calls within the same second give
        // the same key.
        var sinceEpoch = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        return new AD_To_Server_Param() {
            key = Singleton<GameServerData>.Instance.gsLoginData.userId + "_" + Convert.ToInt64(sinceEpoch.TotalSeconds).ToString()
        };
    }



    /** 设置 2020年1月2日11:27:07 : 新消息 2号协议返回的第一个数据类.*/
    public void setServer_200_Protocol_UserInfo(Protocol_Data_UserInfo item) {
        // Stores the user-info record returned by the user-info protocol for later reads.
        this.server_200_Protocol_UserInfo = item;
    }
    
    /** 获取 2020年1月2日11:27:07 : 新消息 2号协议返回的第一个数据类.*/
    public Protocol_Data_UserInfo getServer_200_Protocol_UserInfo() {
        return this.server_200_Protocol_UserInfo;
    }


    /** 服务器提示微信授权码登录失败 */
    public static void LoginWxFaild() {
        //微信登录关键,如果失败了,记录数据相关
        Tips.ShowTips(TipConstant.GetWXTLoginFaild, 0);
        // Hides the loading screen and the mask so the player can try again.
        UIManager.Instance().ui_loading.hide();
        UI_Mark.HideMarkLogic();
    }


    /**获取头象*/
    public static Texture GetWXHead() {
        // Always returns null.
        return null;
    }

    /** 由会话获取头象. 最终头象是存在的 */
    public void checkHeadTexture(){
        StringBuffer sb = new StringBuffer();
        sb.append("获取头象");
        // The local copy is tried first; only a miss triggers a download, and that path needs
        // wxInfo to be set.
        Texture2D loadLocal = ReadLocalHead();
        sb.append("先从本地获取是否为空" + (loadLocal == null));
        if (loadLocal == null) {
            sb.append("本地为空,从网络获取");

            // On a cache miss, the downloaded image comes back through the E_LOGIC_DOWNLOAD_HEAD_IMG
            // event and is saved in downloadTextureOver.
            SingletonMono<Https>.Instance.GetHeadTexture( Singleton<GameServerData>.Instance.gsLoginData.wxInfo.headimgurl );
        } else {
            sb.append("本地不为空,进行刷新事件");
            // A cached image is published at once and the head views are told to refresh.
            Singleton<GameTempData>.Instance.headTexture = loadLocal;
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_HEAD, null);
        }
        Debug.LogError(sb.getMessage());
    }

    /** 获取本地头象保存的路径 */
    private string getLocalHeadPath() {
        // The file name includes userId, so each account has its own cached head.
        return APP_Path.DataPath + "head_"+this.gsLoginData.userId+".png";
    }
    /** 从本地读取头象 ,返回的texture变量是否为空进行对比*/
    private Texture2D ReadLocalHead() {
        string filePath = getLocalHeadPath();
        if (File.Exists(filePath)) {
            byte[] bytes = File.ReadAllBytes(getLocalHeadPath());
            // The saved size is only the starting size; Unity's LoadImage then resizes the texture
            // to the decoded image.
            Texture2D texture = new Texture2D(gsLoginData.imgW, gsLoginData.imgH);
            texture.LoadImage(bytes);
            return texture;
        }
        return null;
    }

    /** 获取网络图片相关的事件监听下载完成 */
    public void downloadTextureOver(GzEventParam param) {
        // The event payload must be a Texture2D.
        Singleton<GameTempData>.Instance.headTexture = (Texture2D)param.objParam;
        
        saveImageToLocal();
    }

    //保存下载的图片到本地
    private void saveImageToLocal() {
        CameraUtil.SaveTexture(Singleton<GameTempData>.Instance.headTexture, "head_"+this.gsLoginData.userId);
        // The downloaded image's size is kept in the login record and persisted, so the next
        // ReadLocalHead starts from it.
        gsLoginData.imgW = Singleton<GameTempData>.Instance.headTexture.width;
        gsLoginData.imgH = Singleton<GameTempData>.Instance.headTexture.height;
        this.gsLoginData.saveLocalData();
    }
}

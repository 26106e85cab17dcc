/*
 * Runs a one-at-a-time HTTP request queue and turns each server reply into game state, events and
 * tips. Outgoing requests wait in needSend. Each Update, sendMessageUpdate hands the head to Https
 * only when nothing is in flight, and records it in curSendProtocol. Replies appended by addHandle
 * wait in handleList, and handleUpdateLogic passes one per frame to handleLogic. handleLogic
 * checks the reply's only_protocol_long_key against the in-flight request, clears the in-flight
 * slot, then dispatches on the numeric key to a handleOfN method. Most handlers parse the JSON
 * body with LitJson, log it and stop on error through isHasError; the login handlers share
 * handleOfLogin and loginError.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class NetManager : Singleton<NetManager>, HttpHandle
{
    /// <summary>
    /// Joined with http_front_mid by getPathStart to form the path start it returns.
    /// </summary>
    public static string http_front = "https://game.catstudio.example";

    public static string http_front_mid = "/miaomiao/operation";
    /// <summary>
    /// Inspector toggle: the next Update clears it and sends one test request, so each time it is
    /// set exactly one test send happens.
    /// </summary>
    public bool test = false;

    /// <summary>
    /// The request that was sent and not yet answered. While it is non-null, sendMessageUpdate
    /// sends nothing. checkHandleLogic reads its key to match a reply and then sets it back to
    /// null.
    /// </summary>
    public CreateHttpParam curSendProtocol = null;

    /// <summary>
    /// FIFO of replies waiting to be handled. addHandle fills it and handleUpdateLogic drains it,
    /// one reply per frame.
    /// </summary>
    public List<CreateHttpParam> handleList = new List<CreateHttpParam>();
    /// <summary>
    /// FIFO of requests waiting to be sent. checkProtocolOfBuyAnimalOfGold can still change an
    /// entry here before it leaves.
    /// </summary>
    public List<CreateHttpParam> needSend = new List<CreateHttpParam>();
    // Start is called before the first frame update

    void Start()
    {
    }

    public void init()
    {
        // Hands this instance to the Https singleton as its handle.
        SingletonMono<Https>.Instance.handle = this;
        Debug.Log("设置handle");
    }


    void Update()
    {
        // Sending runs before handling, so at most one request goes out and one reply is handled
        // per frame. A reply handled this frame frees the in-flight slot, but the next send only
        // happens on the following frame.
        if (test)
        {
            test = false;
            testSend();
        }

        sendMessageUpdate();
        handleUpdateLogic();
    }

    public void testSend()
    {
        // Builds a key-10 request with fixed numeric fields and passes it straight to Https.send.
        // It skips needSend and never sets curSendProtocol.
        CreateHttpParam http = new CreateHttpParam();
        http.key = "10";
        http.append("key", 10L);
        http.append("protocolVer", 1L);
        http.append("userId", 1L);
        http.append("token", 1L);
        SingletonMono<Https>.Instance.send(http);
    }

    public static string getPathStart()
    {
        // Plain concatenation of the two static parts, so changing either static field changes the
        // returned path for later calls.
        return http_front + http_front_mid;
    }

    public void addHttp(string path)
    {

    }


    /// <summary>
    /// Takes the oldest queued request only when nothing is in flight. Example: needSend is [A, B]
    /// and curSendProtocol is null. A becomes in flight and goes to sendLogic; B waits until a
    /// reply for A has passed through checkHandleLogic.
    /// </summary>
    public void sendMessageUpdate()
    {
        if (curSendProtocol == null)
        {
            if (needSend.Count > 0)
            {
                curSendProtocol = needSend[0];
                needSend.RemoveAt(0);
                SingletonMono<Https>.Instance.sendLogic(curSendProtocol);
            }
        }
    }

    /// <summary>
    /// Appends a reply for later handling. It is not processed until a later handleUpdateLogic
    /// call.
    /// </summary>
    public void addHandle(CreateHttpParam param)
    {
        handleList.Add(param);
    }

    /// <summary>
    /// Matches a reply against the in-flight request by only_protocol_long_key. With nothing in
    /// flight the compared key stays -1, so only a reply whose own key is -1 matches.
    /// </summary>
    public bool checkHandleLogic(CreateHttpParam param)
    {
        bool isEqual = false;
        long onlyKeyNeedHandle = -1;
        long onlyKeyGetSend = -1;
        onlyKeyNeedHandle = param.only_protocol_long_key;
        if (curSendProtocol != null)
        {
            onlyKeyGetSend = curSendProtocol.only_protocol_long_key;
        }
        if (onlyKeyGetSend == onlyKeyNeedHandle)
        {
            isEqual = true;
        }
        if (!isEqual)
        {
            Debug.LogError("接收协议顺序错误" + param.only_protocol_long_key + " : " + onlyKeyGetSend);
        }
        // The slot is cleared whether or not the keys matched. A mismatched reply is dropped, but
        // the send queue keeps moving instead of waiting for a reply that may never come.
        curSendProtocol = null;

        return isEqual;
    }

    /// <summary>
    /// Drops replies that fail the order check, then routes by numeric key. A key with no case here
    /// still passes the check, which frees the in-flight slot, and is then ignored.
    /// </summary>
    public void handleLogic(CreateHttpParam param)
    {
        if (!checkHandleLogic(param))
        {
            return;
        }
        switch (param.getKeyOfInt())
        {
            case 1:
                handleOf1(param);
                break;
            case 2:
                handleOf2(param);
                break;
            case 4:
                handleOf4(param);
                break;
            case 6:
                handleOf6(param);
                break;
            case 7:
                handleOf7(param);
                break;
            case 8:
                handleOf8(param);
                break;
            case 9:
                handleOf9(param);
                break;
            case 11:
                handleOf11(param);
                break;
            case 12:
                handleOf12(param);
                break;
            case 100:
                handleOf100(param);
                break;
            case 102:
                handleOf102(param);
                break;
            case 200:
                handleOf200(param);
                break;
            case 201:
                handleOf201(param);
                break;
            case 203:
                handleOf203(param);
                break;
            case 204:
                handleOf204(param);
                break;
            case 205:
                handleOf205(param);
                break;
            case 206:
                handleOf206(param);
                break;
            case 207:
                handleOf207(param);
                break;
            case 208:
                handleOf208(param);
                break;
            case 209:
                handleOf209(param);
                break;
            case 210:
                handleOf210(param);
                break;
            case 211:
                handleOf211(param);
                break;
            case 212:
                handleOf212(param);
                break;
            case 213:
                handleOf213(param);
                break;
            case 214:
                handleOf214(param);
                break;
            case 215:
                handleOf215(param);
                break;

            case 218:
                handleOf218(param);
                break;

            case 219:
                handleOf219(param);
                break;
            case 220:
                handleOf220(param);
                break;

            case 222:
                handleOf222(param);
                break;

        }
    }


    public void handleOf10(CreateHttpParam param)
    {
        Debug.Log("接收到的内容是" + param.receiveContent);
        ProtocolOfMap map = JsonMapper.ToObject<ProtocolOfMap>(param.receiveContent);
        Debug.LogError(map.data["token"] != null ? "token: ***" : "token: null");
        Debug.LogError((map.data["content"] as Dictionary<string, object>)["transId"]);
    }

    public void handleUpdateLogic()
    {
        // Handles at most one reply per frame, oldest first.
        if (handleList.Count > 0)
        {
            CreateHttpParam http = handleList[0];
            handleList.RemoveAt(0);
            handleLogic(http);
        }
    }


    public void handleOf1(CreateHttpParam param)
    {
        // Phone login reply. It goes to handleOfLogin only when there was no transport error and
        // the body reports success; anything else goes to loginError.
        Protocol_PhoneLogin handleItem = JsonMapper.ToObject<Protocol_PhoneLogin>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        Debug.LogError(sb.getMessage());
        if (!param.errorCode.hasError() && handleItem.isSuccess())
        {
            sb.append("协议内容是" + handleItem.encode());
            handleOfLogin(handleItem.data, GameConstant.LT_PHONE);
        }
        else
        {
            loginError(param);
        }
    }

    /// <summary>
    /// Shared success path for the login replies with keys 1, 2, 7 and 9. It stores token and
    /// userId, applies optional profile info and saves the login data. Only then does it raise
    /// E_SERVER_LOGIN_SUCCESS, so listeners see credentials that are already stored. setLogin runs
    /// last, after the event and the ad calls.
    /// </summary>
    public void handleOfLogin(Protocol_Data_Login loginData, int loginType)
    {
        StringBuffer logSb = new StringBuffer();
        logSb.append("共公登录成功逻辑开始");
        logSb.append("设置token 与useid");
        Singleton<GameServerData>.Instance.gsLoginData.token = loginData.token;
        Singleton<GameServerData>.Instance.gsLoginData.userId = loginData.userId;
        // Test flag: supplies placeholder profile info with a head image, so the head-texture path
        // runs without real server data.
        if (Singleton<GzTest>.Instance.TEST_HEAD_PATH)
        {
            loginData.wxUserInfo = new Protocol_Data_WXInfo();
            loginData.wxUserInfo.headimgurl = "http://wx.qlogo.cn/mmopen/sampleheadimage/0";
        }
        // Profile info is optional. Without it, the stored wxInfo is left as it was.
        if (loginData.wxUserInfo != null)
        {
            logSb.append("设置微信信息");
            Singleton<GameServerData>.Instance.gsLoginData.wxInfo = loginData.wxUserInfo;
            Singleton<GameServerData>.Instance.checkHeadTexture();
        }
        Singleton<GameServerData>.Instance.gsLoginData.cardStatus = loginData.cardFlag;
        Debug.LogError("读取的cardFlag = " + Singleton<GameServerData>.Instance.gsLoginData.cardStatus);

        // A token login keeps the stored loginType, so it still names the original method.
        // handleOf7 reads that value to log in again when the token is rejected.
        if (loginType != GameConstant.LT_TOKEN)
        {
            Singleton<GameServerData>.Instance.gsLoginData.loginType = loginType;
        }
        Singleton<GameServerData>.Instance.gsLoginData.saveLocalData();
        logSb.append("保存用户基本信息到本地");
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_SERVER_LOGIN_SUCCESS, null);
        logSb.append("产生登录成功事件");
        UI_Mark.HideMarkLogic();
        logSb.append("隐藏遮挡");
        SYRODOR_SDK.SetADUserID();
        GameAD.ReLoadADReward();
        Debug.LogError(logSb.getMessage());
        Singleton<GameServerData>.Instance.gsLoginData.setLogin();
    }
    public void handleOf2(CreateHttpParam param)
    {
        Protocol_WXLogin handleItem = JsonMapper.ToObject<Protocol_WXLogin>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        Debug.LogError(sb.getMessage());
        // && binds tighter than ||, so the TEST_WX_LOGIN_SUCCESS flag alone forces the success
        // path, even with a transport error or a failed body.
        if (!param.errorCode.hasError() && handleItem.isSuccess() || Singleton<GzTest>.Instance.TEST_WX_LOGIN_SUCCESS)
        {
            sb.append("协议内容是" + handleItem.encode());
            handleOfLogin(handleItem.data, GameConstant.LT_WX);
        }
        else
        {
            loginError(param);
        }
    }

    public void handleOf4(CreateHttpParam param)
    {
        // Binding reply. On success it stores the returned profile, saves it and refreshes the
        // head texture. Both branches raise E_LOGIC_BINDING_WX with the response code, so
        // listeners tell success from failure by that code.
        Protocol_WXBinding handleItem = JsonMapper.ToObject<Protocol_WXBinding>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (handleItem.isSuccess())
        {
            Singleton<GameServerData>.Instance.gsLoginData.wxInfo = handleItem.data;
            Singleton<GameServerData>.Instance.gsLoginData.saveLocalData();
            Singleton<GameServerData>.Instance.checkHeadTexture();

            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BINDING_WX, GzEventParam.GetParam(handleItem.code, null));
        }
        else
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_BINDING_WX, GzEventParam.GetParam(handleItem.code, null));
        }
    }


    public void handleOf6(CreateHttpParam param)
    {
        // Raises E_LOGIC_AUTHENTICATION with true on success. It also sends true when
        // TEST_SUCCESS_ANTHENTICATION_ID is set, and false otherwise. Unlike the login handlers,
        // it does not look at param.errorCode.
        Protocol_Authentication handleItem = JsonMapper.ToObject<Protocol_Authentication>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        Debug.LogError(sb.getMessage());
        if (handleItem.isSuccess())
        {
            sb.append("协议内容是" + handleItem.encode());
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_AUTHENTICATION, GzEventParam.GetParam(true, null));
        }
        else if (Singleton<GzTest>.Instance.TEST_SUCCESS_ANTHENTICATION_ID)
        {
            Debug.LogError("假的身份证验证成功");
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_AUTHENTICATION, GzEventParam.GetParam(true, null));
        }
        else
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_AUTHENTICATION, GzEventParam.GetParam(false, null));
        }
    }
    public void handleOf7(CreateHttpParam param)
    {
        // Token login reply with three outcomes. Success goes to handleOfLogin with LT_TOKEN. A
        // failure that is not a network outage either starts a new login by the stored method or
        // goes to loginError. A network outage goes straight to loginError. The log is written
        // once, after all branches.
        Protocol_TokenLogin handleItem = JsonMapper.ToObject<Protocol_TokenLogin>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        if (!param.errorCode.hasError() && handleItem.isSuccess())
        {
            sb.append("协议内容是" + handleItem.encode());
            handleOfLogin(handleItem.data, GameConstant.LT_TOKEN);
        }
        else if (!param.errorCode.isNotNet())
        {
            // checkProtocolErrorOfTokenEffective returns false only for codes -8 and -9. Example:
            // code -8 goes to loginError. Code -1 starts a new login by the stored loginType; if
            // that type is neither LT_PHONE nor LT_WX, no case matches and nothing further
            // happens.
            if (checkProtocolErrorOfTokenEffective(handleItem))
            {
                sb.append("token失效,用旧的方式登录" + Singleton<GameServerData>.Instance.gsLoginData.loginType);
                switch (Singleton<GameServerData>.Instance.gsLoginData.loginType)
                {
                    case GameConstant.LT_PHONE:
                        SYRODOR_SDK.RegisterPhone();
                        break;
                    case GameConstant.LT_WX:
                        Singleton<GameTempData>.Instance.bindingWX(0);
                        break;
                }
            }
            else
            {
                loginError(param);
            }
        }
        else
        {
            loginError(param);
        }
        Debug.LogError(sb.getMessage());

    }


    /// <summary>
    /// Both branches hide the mark and the loading UI. Only the tip text and its second argument
    /// differ, depending on whether the failure was a network outage.
    /// </summary>
    public void loginError(CreateHttpParam param)
    {
        if (param.errorCode.isNotNet())
        {
            Debug.LogError("登录失败");
            UI_Mark.HideMarkLogic();
            UIManager.Instance().ui_loading.hide();
            Tips.ShowTips("登录失败,请检查网络", 5);
        }
        else
        {
            Debug.LogError("登录失败");
            UI_Mark.HideMarkLogic();
            UIManager.Instance().ui_loading.hide();
            Tips.ShowTips("登录失败", 0);
        }
    }


    public void handleOf8(CreateHttpParam param)
    {
        // Third-party signing reply. Every path ends by raising E_LOGIC_SIGNING_BACK with
        // cardFlag.
        Protocol_SigningTheThirdParty handleItem = JsonMapper.ToObject<Protocol_SigningTheThirdParty>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        Protocol_Data_SigningTheThirdParty data = handleItem.data;
        // Test flag: overrides cardFlag before the success check. data and handleItem.data are the
        // same object, so the override also reaches the event.
        if (Singleton<GzTest>.Instance.TEST_SIGNING_THE_THRID_PART)
        {
            data.cardFlag = Singleton<GzTest>.Instance.TEST_SIGNING_THE_THRID_PART_VALUE;
        }
        if (handleItem.isSuccess())
        {
            // Only cardFlag 2 updates the stored cardStatus. Other successful values reach
            // listeners through the event alone.
            if (data.cardFlag == 2)
            {
                Debug.LogError("设置已签约");
                Singleton<GameServerData>.Instance.gsLoginData.cardStatus = 2;
            }
        }
        else
        {
            // On failure, listeners receive cardFlag 0.
            handleItem.data.cardFlag = 0;
            //三方登录失败 ,产生事件
        }
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_SIGNING_BACK, GzEventParam.GetParam(handleItem.data.cardFlag, null));
    }
    public void handleOf9(CreateHttpParam param)
    {
        // Phone register reply. On success it logs in with LT_PHONE as key 1 does, and the same
        // test flag as key 2 forces that path.
        Protocol_PhoneRegister handleItem = JsonMapper.ToObject<Protocol_PhoneRegister>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        Debug.LogError(sb.getMessage());
        if (!param.errorCode.hasError() && handleItem.isSuccess() || Singleton<GzTest>.Instance.TEST_WX_LOGIN_SUCCESS)
        {
            sb.append("协议内容是" + handleItem.encode());
            handleOfLogin(handleItem.data, GameConstant.LT_PHONE);
        }
        else
        {
            loginError(param);
        }
    }
    public void handleOf11(CreateHttpParam param)
    {
        // Polled signing status. Listeners get cardFlag on success, or -1 on failure.
        Protocol_LoopGetSigningSta handleItem = JsonMapper.ToObject<Protocol_LoopGetSigningSta>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (handleItem.isSuccess())
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_LOOP_GET_WWW_SIGNING_STA, GzEventParam.GetParam(handleItem.data.cardFlag, null));
        }
        else
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_LOOP_GET_WWW_SIGNING_STA, GzEventParam.GetParam(-1, null));

        }
    }
    public void handleOf12(CreateHttpParam param)
    {
        Protocol_GetWWWSigningPath handleItem = JsonMapper.ToObject<Protocol_GetWWWSigningPath>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (handleItem.isSuccess())
        {
            // The signing URL is stored before the event fires, so listeners can read it straight
            // away.
            Singleton<GameTempData>.Instance.www_signing_path = handleItem.data.signUrl;
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_GET_WWW_SIGNING_PATH, GzEventParam.GetParam(true, null));
        }
        else
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_GET_WWW_SIGNING_PATH, GzEventParam.GetParam(false, null));
        }
    }





    public void handleOf100(CreateHttpParam param)
    {
        // Cash-out reply. On success the event fires first, and then the cat-coin cost of the
        // requested type is deducted. sendProtocolData must be a SendProtocol_TakeCash, or the
        // cast throws.
        Protocol_TakeCash handleItem = JsonMapper.ToObject<Protocol_TakeCash>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (handleItem.isSuccess())
        {
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_TAKE_CASH, GzEventParam.GetParam(handleItem.code, null));
            int takeCashKey = ((SendProtocol_TakeCash)param.sendProtocolData).type;
            GameTakeCashType item = GameTakeCashSystem.Instance().getItemOfKey(takeCashKey);
            // A type with no matching entry deducts nothing and is reported as a client error with
            // its key.
            if (item != null)
            {

                Debug.LogError("扣猫币");
                CoinManager.Instance().subCatCoin(12, item.cat, false);
            }
            else
            {
                ABS_SYRODOR_TK.TKEventOfClientError("TKCE_ERROR_TAKE_CASH_ERROR", takeCashKey);
            }
        }
        else
        {
            // Test flag: adds 1000 coins and raises an extra event with -10001. Listeners then
            // receive two events, this one followed by the one with the real code.
            if (Singleton<GzTest>.Instance.TEST_TAKE_CASH)
            {
                CoinManager.Instance().changeCatCoin(1000);
                GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_TAKE_CASH, GzEventParam.GetParam(-10001, null));
            }
            GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_TAKE_CASH, GzEventParam.GetParam(handleItem.code, null));
        }

    }
    public void handleOf102(CreateHttpParam param)
    {
        Protocol_GetTakeCashList handleItem = JsonMapper.ToObject<Protocol_GetTakeCashList>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        // Test flag: replaces the data with ten fake entries stamped with the current time, and
        // sets code 0. Example: i = 3 gives queuing 15, type 2 and state 2; i = 0 gives queuing
        // 12, type 1 and state 1.
        if (Singleton<GzTest>.Instance.TEST_TAKE_CASH_LOG)
        {
            handleItem.data = new Protocol_Data_TakeCashList();
            for (int i = 0; i < 10; i++)
            {
                Protocol_Data_TakeCashItem item = new Protocol_Data_TakeCashItem();
                item.date = TimeTools.C_JAVA_TIME().ToString();
                item.gettime = TimeTools.C_JAVA_TIME().ToString();
                item.queuing = 12 + i;
                item.type = (i % 2) + 1;
                item.state = (i % 2) + 1;
                handleItem.data.orderList.Add(item);
            }
            handleItem.code = 0;
            Debug.LogError("用测试的日志");
        }

        // On error, isHasError shows the tip and the stored log list stays unchanged.
        if (isHasError(handleItem))
        {
            return;
        }
        Singleton<GameServerData>.Instance.takeCashLogList = handleItem.data;
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_TAKE_CASH_LOG, null);
    }

    public void handleOf200(CreateHttpParam param)
    {
        // User info reply. After the error check, isPauseSta chooses between the lighter pause
        // update and the full login restore.
        Protocol_GetUserInfo handleItem = JsonMapper.ToObject<Protocol_GetUserInfo>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        if (isHasError(handleItem))
        {

            return;
        }
        if (!handleItem.isSuccess())
        {
            Debug.LogError("200协议数据异常");
            for (int i = 0; i < 10; i++)
            {
                GetCatCoinItem item = new GetCatCoinItem();
                item.created = TimeTools.getTimeOfServerTime().ToString();
                item.rewardNum = 30;
                item.index = i;
                item.getType = i;
                GetCatCoinSystem.Instance().putData(item);
            }
            GameTaskVarManager.Instance().init();
        }
        else if (Singleton<AppStaData>.Instance.isPauseSta)
        {
            handleOf200Pause(handleItem, sb);
        }
        else
        {
            handleOf200Login(handleItem, sb);
        }

        Debug.LogError(sb.getMessage());
    }

    /// <summary>
    /// Used when the reply arrives while the app is paused. It only stores the user info and flags
    /// the offline display; coins, tasks and the other managers are left as they are.
    /// </summary>
    public void handleOf200Pause(Protocol_GetUserInfo handleItem, StringBuffer sb)
    {
        sb.append("暂停时的200协议");
        Protocol_Data_UserInfo userInfo = handleItem.data;
        Singleton<GameServerData>.Instance.setServer_200_Protocol_UserInfo(userInfo);
        sb.append("离线时长" + userInfo.offlineTime);
        Singleton<GameTempData>.Instance.setNeedShowOffLine();
    }

    /// <summary>
    /// Copies the server fields into the local managers. E_SERVER_GET_USER_INFO_SUCCESS is raised
    /// only at the end, so listeners see the fully restored state.
    /// </summary>
    public void handleOf200Login(Protocol_GetUserInfo handleItem, StringBuffer sb)
    {
        Protocol_Data_UserInfo userInfo = handleItem.data;

        CoinManager.Instance().gold_coin = userInfo.coin;
        CoinManager.Instance().cat_coin = userInfo.catCoin;
        CoinManager.Instance().all_get_cat_coin = userInfo.catCoinGet;
        CoinManager.Instance().cur_day_get_cat_coin = userInfo.catCoinGetToday;
        GameVarOtherData.Instance().curOpenFlyBox = userInfo.flyBoxCount;
        GameVarOtherData.Instance().curShowADCount = userInfo.adCount;
        // Test flag: resets the ad count to 0 after it was read from the server.
        if (Singleton<GzTest>.Instance.TEST_AD_COUNT)
        {
            GameVarOtherData.Instance().curShowADCount = 0;
        }
        GameVarOtherData.Instance().curShakeCount = userInfo.eggAdCount;
        GameWorkVarData.Instance().curWorkID = userInfo.workId;
        GameWorkVarData.Instance().setWorkCountdown(userInfo.workCountdown);

        // cur_max_lv is set before checkUnlock and checkCurSelectAnimalID, so both calls run after
        // the server level is stored.
        Singleton<GameTempData>.Instance.cur_max_lv = userInfo.animalLv;
        Debug.LogError("从服务器获得最大等级是 " + Singleton<GameTempData>.Instance.cur_max_lv);
        AnimalVarSystem.Instance().checkUnlock();
        UIManager.Instance().ui_column.checkCurSelectAnimalID();
        GameMapVarItem.Instance().setUnlockMapOfLv(userInfo.mapLv);
        Singleton<GameServerData>.Instance.gsLoginData.cardStatus = userInfo.cardFlag;
        // Column and task data are applied before setServer_200_Protocol_UserInfo stores the raw
        // user info.
        ColumnManager.Instance().checkColumnSystemOfServerData(userInfo.catStr);
        sb.append("设置 栏位信息" + ColumnManager.Instance().getCurColumnSystem().getMessage());
        GameTaskVarManager.Instance().checkTask(userInfo.questList);
        sb.append("任务相关" + GameTaskVarManager.Instance().getMessage());
        GameTaskVarManager.Instance().checkSign(userInfo.loginDate, userInfo.loginCount);
        GetCatCoinSystem.Instance().setList(userInfo.rewardRecordList);
        Singleton<GameServerData>.Instance.setServer_200_Protocol_UserInfo(userInfo);
        sb.append("离线时长" + userInfo.offlineTime);
        Singleton<GameTempData>.Instance.comboAnimalDoubleLvCount = userInfo.upgradeCount;


        Singleton<GameTempData>.Instance.inviteCode = userInfo.inviteCode;
        Singleton<GameTempData>.Instance.inviteCount = userInfo.inviteCount;
        // Server codes become booleans here: inviteRewardFlag 2 sets canUseInvite, and firstOrder
        // 1 sets buyFirstFlag. Any other value gives false.
        Singleton<GameTempData>.Instance.canUseInvite = userInfo.inviteRewardFlag == 2;
        sb.append("邀请码" + Singleton<GameTempData>.Instance.inviteCode + " 次数 " + Singleton<GameTempData>.Instance.inviteCount);
        CashSystem.Instance().buyFirstFlag = userInfo.firstOrder == 1;
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_SERVER_GET_USER_INFO_SUCCESS, null);

    }

    public void handleOf201(CreateHttpParam param)
    {
        // This handler and those for keys 203 to 218, apart from 212 and 215, only parse the body,
        // log it in some cases and show the error tip on failure. They change no state here.
        Protocol_GetFlyBox handleItem = JsonMapper.ToObject<Protocol_GetFlyBox>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf203(CreateHttpParam param)
    {
        Protocol_GetWorkReward handleItem = JsonMapper.ToObject<Protocol_GetWorkReward>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf204(CreateHttpParam param)
    {

        Protocol_BeginWork handleItem = JsonMapper.ToObject<Protocol_BeginWork>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf205(CreateHttpParam param)
    {

        Protocol_Shake handleItem = JsonMapper.ToObject<Protocol_Shake>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        // On failure, a second log line adds the AD_To_Server_Manager message.
        if (isHasError(handleItem))
        {
            sb = new StringBuffer();
            sb.append("摇摇乐失败");
            sb.append(Singleton<AD_To_Server_Manager>.Instance.getMessage());
            Debug.LogError(sb.getMessage());
            return;
        }
    }
    public void handleOf206(CreateHttpParam param)
    {

        Protocol_Sign handleItem = JsonMapper.ToObject<Protocol_Sign>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf207(CreateHttpParam param)
    {
        Protocol_GetTaskReward handleItem = JsonMapper.ToObject<Protocol_GetTaskReward>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }
    public void handleOf208(CreateHttpParam param)
    {

        Protocol_UpdateTaskSta handleItem = JsonMapper.ToObject<Protocol_UpdateTaskSta>(param.receiveContent);

        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        // int.Parse needs a numeric key. The log is written only when Https.isShowSendLog allows
        // this key, and it includes the request's full path.
        if (Https.isShowSendLog(int.Parse(param.key)))
        {
            Debug.LogError(sb.getMessage() + param.getFullPath());
        }
        if (isHasError(handleItem))
        {
            return;
        }
    }
    public void handleOf209(CreateHttpParam param)
    {

        Protocol_UpdateCatData handleItem = JsonMapper.ToObject<Protocol_UpdateCatData>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        // Same gate as key 208, but the log goes out at the normal level and without the path.
        if (Https.isShowSendLog(int.Parse(param.key)))
        {
            Debug.Log(sb.getMessage());
        }
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf210(CreateHttpParam param)
    {

        Protocol_UpdateGoldCoinData handleItem = JsonMapper.ToObject<Protocol_UpdateGoldCoinData>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf211(CreateHttpParam param)
    {

        Protocol_UpdateCatCoinData handleItem = JsonMapper.ToObject<Protocol_UpdateCatCoinData>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf212(CreateHttpParam param)
    {

        Protocol_AddADCount handleItem = JsonMapper.ToObject<Protocol_AddADCount>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
        // The ad count is updated only on success.
        GameVarOtherData.Instance().curShowADCount = handleItem.data.adCount;
    }

    public void handleOf213(CreateHttpParam param)
    {
        Protocol_GetComboCatReward handleItem = JsonMapper.ToObject<Protocol_GetComboCatReward>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf214(CreateHttpParam param)
    {
        Protocol_GetUnlockMapReward handleItem = JsonMapper.ToObject<Protocol_GetUnlockMapReward>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }

    public void handleOf215(CreateHttpParam param)
    {
        Protocol_GetCatCoinLog handleItem = JsonMapper.ToObject<Protocol_GetCatCoinLog>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");

        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
        // The record list is replaced before the refresh event fires, so listeners read the new
        // list.
        GetCatCoinSystem.Instance().setList(handleItem.data.rewardRecordList);
        Debug.LogError("触发事件" + 3008);
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_REFRESH_GET_CAT_LOG, null);
    }


    public void handleOf218(CreateHttpParam param)
    {
        Protocol_ADUpAnimalLv handleItem = JsonMapper.ToObject<Protocol_ADUpAnimalLv>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {

            return;
        }
    }

    public void handleOf219(CreateHttpParam param)
    {
        Protocol_GetAnimalVarSystem handleItem = JsonMapper.ToObject<Protocol_GetAnimalVarSystem>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());


        handleItem.code = 0;
        if (isHasError(handleItem))
        {
            return;
        }
        // The server's animal data is applied, and then MainGame.setValue receives this reply's
        // key, 219.
        AnimalVarSystem.Instance().checkDataOfServerData(handleItem.data.catBuyData);
        SingletonMono<MainGame>.Instance.setValue(param.getKeyOfInt());
    }
    public void handleOf220(CreateHttpParam param)
    {
        Protocol_BuyCatOfGold handleItem = JsonMapper.ToObject<Protocol_BuyCatOfGold>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }


    public void handleOf222(CreateHttpParam param)
    {
        Protocol_UseInviteCode handleItem = JsonMapper.ToObject<Protocol_UseInviteCode>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        // The mark is hidden before the check, so it clears on both outcomes.
        UI_Mark.HideMarkLogic();
        // Passing false suppresses the generic tip. The message from ErrorCodeSystem is shown
        // instead, or nothing if the code has no entry there.
        if (isHasError(handleItem, false))
        {
            ErrorCodeItem item = ErrorCodeSystem.Instance().getItemOfKey(handleItem.code);
            if (item != null)
            {
                Tips.ShowTips(item.show_msg);
            }
            return;
        }

        Protocol_Data_UseInviteCode inviteData = handleItem.data;
        Tips.ShowTips("获得" + inviteData.rewardNum + GameConstant.STR_CAT_COIN_NAME);
        // rewardNum is a string, and int.Parse throws if it is not numeric.
        CoinManager.Instance().addCatCoin(AD_Param.GetInviteParam(int.Parse(inviteData.rewardNum)));
        UIManager.Instance().ui_user.subInputInviteUI.SetActive(false);

    }

    //是否有错误
    public bool isHasError(BaseProtocolContent baseProtocol, bool protocolErrorShowTips = true)
    {
        // Returns false on success. Otherwise it returns true, showing the generic tip unless
        // protocolErrorShowTips is false.
        if (baseProtocol.isSuccess())
        {
            return false;
        }
        if (protocolErrorShowTips)
        {
            showProtocolErrorMsg(baseProtocol);
        }
        return true;
    }
    public void showProtocolErrorMsg(BaseProtocolContent baseProtocol)
    {
        // The tip shows the current userId, the response code and the server message.
        Tips.ShowTips("协议E uid " + Singleton<GameServerData>.Instance.gsLoginData.userId + " : " + baseProtocol.code + ":" + baseProtocol.message);
    }



    public void handleOfEmpty(CreateHttpParam param)
    {
        BaseProtocolContent handleItem = JsonMapper.ToObject<BaseProtocolContent>(param.receiveContent);
        StringBuffer sb = new StringBuffer();
        sb.append("处理协议 " + param.key + " : ");
        sb.append("协议内容是" + handleItem.encode());
        Debug.LogError(sb.getMessage());
        if (isHasError(handleItem))
        {
            return;
        }
    }



    public static bool checkProtocolErrorOfTokenEffective(BaseProtocolContent handleItem)
    {
        // Returns true for a null reply and for any code other than -8 or -9. handleOf7 takes true
        // as the cue to log in again by the stored method.
        if (handleItem != null)
        {
            if (handleItem.code == -8 || handleItem.code == -9)
            {
                return false;
            }
        }
        return true;
    }

    //获得要发送出去的http v

    public List<CreateHttpParam> getNeedSendOfProtocolKey(int key)
    {
        // Returns a new list whose entries are the queued objects themselves, so changing them
        // changes what will be sent. The list is empty when nothing matches.
        List<CreateHttpParam> matching = new List<CreateHttpParam>();
        for (int i = 0; i < needSend.Count; i++)
        {
            if (needSend[i].getKeyOfInt() == key)
            {
                matching.Add(needSend[i]);
            }
        }
        return matching;
    }
    /// <summary>
    /// Merges a gold animal purchase into a queued 220 request instead of queuing another. A
    /// matching animal_id is overwritten in place with setCopy, a new one is added, and the request
    /// is rebuilt by ReSetAnimalOfGold. Returns true when the purchase was merged, so the caller
    /// queues a new request only on false.
    /// </summary>
    public bool checkProtocolOfBuyAnimalOfGold(AnimalVarItem newAniCopy)
    {
        // Only requests still waiting in needSend are searched. One already in flight cannot be
        // merged into.
        List<CreateHttpParam> queuedList = getNeedSendOfProtocolKey(ProtocolConstant.PID_BUY_ANIMAL_OF_GOLD);
        StringBuffer sb = new StringBuffer();
        sb.append("检测买动物更新数据" + newAniCopy.animal_id);
        sb.append("共有" + queuedList.Count + "个相同的协议");
        CreateHttpParam rootP = null;
        bool isReplaceParam = false;
        bool isfindAnimal = false;
        // Every pass sets isReplaceParam, either by finding the animal or by adding it, and then
        // breaks. So only the first queued 220 request is ever changed, and the method returns
        // false only when none is queued. Example: the queued request holds animals 3 and 5. A
        // copy for 5 overwrites that entry, while a copy for 7 is appended.
        for (int i = 0; i < queuedList.Count; i++)
        {
            rootP = queuedList[i];
            SendProtocol_BuyCatOfGold rootData = (SendProtocol_BuyCatOfGold)rootP.sendProtocolData;
            sb.append("第" + i + "个协议有" + rootData.catBuyData.Count + "个买的记录");
            //比较参数是否相同
            sb.append("替换前是" + rootP.getFullPath());
            for (int j = 0; j < rootData.catBuyData.Count; j++)
            {
                AnimalVarItem boughtItem = rootData.catBuyData[j];
                sb.append("第" + j + "条动物ID是" + boughtItem.animal_id);
                if (boughtItem.animal_id == newAniCopy.animal_id)
                {
                    sb.append("与参数相同, 进行重新赋值");
                    boughtItem.setCopy(newAniCopy);
                    isReplaceParam = true;
                    isfindAnimal = true;
                    break;
                }
                else
                {
                    sb.append("与参数不相同");
                }
            }
            if (!isfindAnimal)
            {
                sb.append("没有找到相同的 ,准备进行添加");
                // This change goes into a request that is still queued, so it is rebuilt and sent
                // along with that request.
                rootData.catBuyData.Add(newAniCopy);
                isReplaceParam = true;
            }
            if (isReplaceParam)
            {
                // Rebuilds the request from the changed catBuyData. The full path is logged before
                // and after so the two can be compared.
                SendProtocol.ReSetAnimalOfGold(rootP);
                sb.append("替换后是" + rootP.getFullPath());
                break;
            }
        }
        Debug.LogError(sb.getMessage());
        return isReplaceParam;
    }

}

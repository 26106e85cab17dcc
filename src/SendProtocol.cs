/*
 * Builds CreateHttpParam request objects for each server protocol but does not send them. Most
 * builders start from one of two headers. GetDefaulParam holds the key and protocol version.
 * GetDefaulAndTokenParam adds userId and token from the GameServerData login data. Most builders
 * then fill a payload object and append its encode() output under "content". The login data and
 * other singletons are read while the request is built, so they must be filled first.
 * SendProtocolLogic calls these builders and hands each result to Https.
 */
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using System.Linq;

public class SendProtocol
{
    /// <summary>
    /// Every request built by the two header helpers carries this as protocolVer. It is a public
    /// static mutable field, so a change affects all later builds.
    /// </summary>
    static public string protocolVerValue = "1";

    /// <summary>
    /// These are the header field names. GetEmpty writes the literals "userId" and "token", so
    /// renaming KN_USERID or KN_TOKEN would not change GetEmpty.
    /// </summary>
    static public string KN_KEY = "key";
    static public string KN_PROTOCOL_VER = "protocolVer";
    static public string KN_USERID = "userId";
    static public string KN_TOKEN = "token";
    /// <summary>
    /// Builds the header without credentials. For key 5, param.key becomes the text "5" and the key
    /// entry is appended as the long 5.
    /// </summary>
    protected static CreateHttpParam GetDefaulParam(int key)
    {
        CreateHttpParam param = new CreateHttpParam();
        param.key = key.ToString();
        param.append(KN_KEY, (long)key);
        param.append(KN_PROTOCOL_VER, protocolVerValue);

        return param;
    }
    
    protected static CreateHttpParam GetDefaulAndTokenParam(int key)
    {
        CreateHttpParam param = new CreateHttpParam();
        // param.key must be set before the next call, because that method reads it back to write
        // the key entry.
        param.key = key.ToString();
        SetCreateHttpParamOfDefaultAndTokenParam(param);
        return param;
    }
    
    /// <summary>
    /// Clears existing content first, so on a param that is already built this drops the payload
    /// and rewrites the header with the current userId and token. Callers must append content again
    /// afterwards, as ReSetAnimalOfGold does. Here the key entry is the param.key string, not a
    /// long.
    /// </summary>
    public static void SetCreateHttpParamOfDefaultAndTokenParam(CreateHttpParam param)
    {
        param.clearContent();
        param.append(KN_KEY, param.key);
        param.append(KN_PROTOCOL_VER, protocolVerValue);
        param.append(KN_USERID, Singleton<GameServerData>.Instance.gsLoginData.userId);
        param.append(KN_TOKEN, Singleton<GameServerData>.Instance.gsLoginData.token);
    }
    
    public static CreateHttpParam PhoneLogin()
    {
        // Uses the same protocol id as PhoneRegister but sends the registration payload (number
        // from getRegisterNum plus a fixed code) instead of operator tokens.
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_PHONE_REGISTER);
        SendProtocolData_Register sendData = new SendProtocolData_Register();
        sendData.phonenum = Singleton<GameServerData>.Instance.gsLoginData.getRegisterNum();
        sendData.code = "testCode";

        param.append("content", sendData.encode());

        return param;
    }

    public static CreateHttpParam GetRegister()
    {
        // Same payload as PhoneLogin, sent under PID_REGISTER.
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_REGISTER);
        SendProtocolData_Register sendData = new SendProtocolData_Register();
        sendData.phonenum = Singleton<GameServerData>.Instance.gsLoginData.getRegisterNum();
        sendData.code = "testCode";
        param.append("content", sendData.encode());

        return param;
    }

    public static CreateHttpParam GetWXLogin()
    {
        // Uses the header without a token, while WXBinding sends the same wxLoginCode under the
        // token header.
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_WX_LOGIN);
        SendProtocolData_WXLogin sendData = new SendProtocolData_WXLogin();
        sendData.code = Singleton<GameServerData>.Instance.gsLoginData.wxLoginCode;

        param.append("content", sendData.encode());

        return param;
    }

    public static CreateHttpParam WXBinding()
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_WX_BINDING);
        SendProtocol_WXBinding sendData = new SendProtocol_WXBinding();
        sendData.code = Singleton<GameServerData>.Instance.gsLoginData.wxLoginCode;

        param.append("content", sendData.encode());

        return param;
    }

    public static CreateHttpParam Authentication(string name, string ID)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(6);
        SendProtocol_Authentication sendData = new SendProtocol_Authentication();
        // Only the name is URL-escaped; the number is sent unchanged.
        sendData.name = UnityEngine.WWW.EscapeURL(name);
        sendData.number = ID;

        param.append("content", sendData.encode());

        return param;
    }

    public static CreateHttpParam GetTokenLogin()
    {
        // Adds credentials to a header that has no token, so it carries the same fields as the
        // token header but with the key as a long and with no content entry.
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_TOKEN_LOGIN);
        param.append(KN_USERID, Singleton<GameServerData>.Instance.gsLoginData.userId);
        param.append(KN_TOKEN, Singleton<GameServerData>.Instance.gsLoginData.token);

        return param;
    }

    public static CreateHttpParam SigningTheThirdParty()
    {
        // Header-only token requests with no content follow this form, as in LoopGetSigningSta,
        // GetWWWSigningPath, GetTakeCashList, GetUserInfoData, GetUpdateADCount, GetCatCoinLog and
        // GetAnimalVarSystem.
        return GetDefaulAndTokenParam(ProtocolConstant.PID_SIGNING_THE_THIRD_PARTY);
    }

    public static CreateHttpParam PhoneRegister()
    {
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_PHONE_REGISTER);
        SendProtocol_PhoneRegister sendData = new SendProtocol_PhoneRegister();
        sendData.operatorvalue = Singleton<GameTempData>.Instance.operatorvalue;
        sendData.opToken = Singleton<GameTempData>.Instance.opToken;
        sendData.token = Singleton<GameTempData>.Instance.token;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam LoopGetSigningSta()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_LOOP_GET_SIGNING_STA);
    }

    public static CreateHttpParam GetWWWSigningPath()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_GET_WWW_SIGNING_PATH);
    }
    
    public static CreateHttpParam TakeCash(int type)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_TAKE_CASH);
        SendProtocol_TakeCash sendData = new SendProtocol_TakeCash();
        sendData.type = type;
        // card_no is taken from the logged-in phone_num, not from an argument.
        sendData.card_no = Singleton<GameServerData>.Instance.gsLoginData.phone_num;
        // Keeps the payload on the param, where a later ReSetAnimalOfGold call on this param would
        // encode it again.
        param.sendProtocolData = sendData;
        param.append("content", sendData.encode());

        return param;
    }
    
    public static CreateHttpParam GetTakeCashList()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_GET_TAKE_CASH_LIST);
    }

    public static CreateHttpParam GetUserInfoData()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_GET_USER_INFO);
    }

    //测试广告
    public static CreateHttpParam GetTestExtra(string extra)
    {
        // No header at all: no key, version or credentials, only the testAD flag and the raw extra
        // text in paramContent.
        CreateHttpParam param = new CreateHttpParam();
        param.testAD = true;
        param.paramContent.Append(extra);
        
        return param;
    }
    
    public static CreateHttpParam GetFlyBox(string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_OPEN_FLY_BOX);
        SendProtocol_GetFlyBox sendData = new SendProtocol_GetFlyBox();
        // extra defaults to null and becomes the payload tansId. GetWorkReward, GetShake, GetSign,
        // GetTaskReward, GetComboReward and AdUpAnimalLv pass their extra the same way.
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetWorkReward(string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_GET_WORK);
        SendProtocol_GetWorkReward sendData = new SendProtocol_GetWorkReward();
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetBeginWork(int workID)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_BEGIN_WORK);
        SendProtocol_BeginWork sendData = new SendProtocol_BeginWork();
        sendData.workId = workID;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetShake(int shakeType,string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_SHAKE);
        SendProtocol_Shake sendData = new SendProtocol_Shake();
        sendData.type = shakeType;
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }
    
    public static CreateHttpParam GetSign(string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_SIGN);
        SendProtocol_Sign sendData = new SendProtocol_Sign();
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetTaskReward(int taskType, int taskID, string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_GET_TASK_REWARD);
        SendProtocol_GetTaskReward data = new SendProtocol_GetTaskReward();
        data.questType = taskType;
        data.questId = taskID;
        data.tansId = extra;
        param.append("content", data.encode());
        return param;
    }

    public static CreateHttpParam GetUpdateTask(int taskType, int taskID)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_UPDATE_TASK);
        SendProtocol_UpdateTaskSta data = new SendProtocol_UpdateTaskSta();
        data.questType = taskType;
        data.questId = taskID;
        // Progress and status come from the GameTaskVarManager entry for this type and id when the
        // request is built, not from the caller.
        GameTaskVarItem tvi = GameTaskVarManager.Instance().getItemOfKey(taskType).getItemOfKey(taskID);
        data.process = tvi.task_cur_progress;
        data.status = tvi.task_sta;
        param.append("content", data.encode());
        return param;
    }

    public static CreateHttpParam GetUpdateCatColumn()
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_UPDATE_CAT_COLUMN);
        SendProtocol_UpdateCatColumn data = new SendProtocol_UpdateCatColumn();
        // The current column system is encoded to a string, which then sits as one field inside
        // this payload's own encoding.
        data.catStr = ColumnManager.Instance().getCurColumnSystem().encode();
        param.append("content", data.encode());
        return param;
    }

    public static CreateHttpParam GetUpdateGoldCoin()
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_UPDATE_GOLD_COIN);
        SendProtocol_UpdateGoldData data = new SendProtocol_UpdateGoldData();
        data.coin = CoinManager.Instance().gold_coin;
        param.append("content", data.encode());
        return param;
    }

    public static CreateHttpParam GetUpdateCatCoin(int type,int value)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_UPDATE_CAT_COIN);
        SendProtocol_UpdateCatData data = new SendProtocol_UpdateCatData();
        // value goes into catCoinCost and type passes through unchanged.
        data.catCoinCost = value;
        data.type = type;
        param.append("content", data.encode());
        return param;
    } 
    
    public static CreateHttpParam GetUpdateADCount()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_UPDATE_AD_COUNT);
    }

    public static CreateHttpParam GetComboReward(int newLv,string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_COMBO_NEW_LV);
        SendProtocol_GetComboReward sendData = new SendProtocol_GetComboReward();
        sendData.animalId = newLv;
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetUnlockMap(int mapId,string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_UNLOCK_MAP);
        SendProtocol_GetUnlockMapReward sendData = new SendProtocol_GetUnlockMapReward();
        sendData.mapId = mapId;
        // Here extra is placed in the payload token field, not in a tansId as the other reward
        // builders do.
        sendData.token = extra;
        param.append("content", sendData.encode());
        return param;
    }
    
    public static CreateHttpParam GetCatCoinLog()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_GET_CAT_COIN_LOG);
    }

    public static CreateHttpParam GetSaveData(List<KeyValue>list,bool isAll)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_SAVE_DATA);
        SendProtocol_SaveData sendData = new SendProtocol_SaveData();
        for (int i = 0; i < list.Count; i++)
            sendData.clientData.Add(list[i].key, list[i].value);
        // isAll true gives type 1 and false gives type 2.
        if(isAll)
            sendData.type = 1;
        else
            sendData.type = 2;
        param.append("content", sendData.encode());
        return param;
    }
    
    public static CreateHttpParam GetLoadData(List<string> keyList = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_LOAD_DATA);
        SendProtocol_LoadData sendData = new SendProtocol_LoadData();
        // null gives type 1 with no keys. Any list, even an empty one, gives type 2 with its keys
        // copied in order.
        if (keyList == null)
            sendData.type = 1;
        else
        {
            sendData.type = 2;
            for (int i = 0; i < keyList.Count; i++)
                sendData.keyList.Add(keyList[i]);
        }
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam AdUpAnimalLv(string extra = null)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_AD_UP_ANIMAL_LV);
        SendProtocol_ADUpAnimalLv sendData = new SendProtocol_ADUpAnimalLv();
        sendData.tansId = extra;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetAnimalVarSystem()
    {
        return GetDefaulAndTokenParam(ProtocolConstant.PID_GET_ANIMAL_VAR_DATA);
    }

    public static CreateHttpParam BuyAnimalOfGold(AnimalVarItem avi)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_BUY_ANIMAL_OF_GOLD);
        SendProtocol_BuyCatOfGold sendData = new SendProtocol_BuyCatOfGold();
        // Stored so that ReSetAnimalOfGold can encode this payload again later.
        param.sendProtocolData = sendData;
        // Each call puts exactly one AnimalVarItem in the list.
        sendData.catBuyData.Add(avi);
        param.append("content", sendData.encode());
        return param;
    }

    /// <summary>
    /// Rebuilds an existing param in place: the header is refreshed with the current credentials,
    /// then content is encoded again from param.sendProtocolData. That field must be set, as
    /// BuyAnimalOfGold, TakeCash and UseInviteCode do. Returns the same object.
    /// </summary>
    public static CreateHttpParam ReSetAnimalOfGold(CreateHttpParam param)
    {
        Debug.LogError("重置220买猫协议 ");
        SetCreateHttpParamOfDefaultAndTokenParam(param);
        param.append("content", param.sendProtocolData.encode());

        return param;
    }

    public static CreateHttpParam UseInviteCode(string code)
    {
        CreateHttpParam param = GetDefaulAndTokenParam(ProtocolConstant.PID_USE_INVITE_CODE);
        SendProtocol_UseInviteCode sendData = new SendProtocol_UseInviteCode();
        param.sendProtocolData = sendData;
        sendData.inviteCode = code;
        param.append("content", sendData.encode());
        return param;
    }

    public static CreateHttpParam GetEmpty()
    {
        // Header-only request under PID_NULL with credentials, the same shape as GetTokenLogin.
        CreateHttpParam param = GetDefaulParam(ProtocolConstant.PID_NULL);
        param.append("userId", Singleton<GameServerData>.Instance.gsLoginData.userId);
        param.append("token", Singleton<GameServerData>.Instance.gsLoginData.token);
        return param;
    }

}

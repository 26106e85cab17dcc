/*
 * Sends server requests. Each method builds a CreateHttpParam through the matching SendProtocol
 * builder and passes it to the Https singleton's send. Methods that return the param give callers
 * the same object that was sent, while the void methods discard it. Several take their inputs from
 * ActionToServerParam: otherParam becomes the payload extra, and shake_type, task_id, map_id and
 * actionType supply the rest. SendProtocol_GetHead makes no protocol request and only asks Https
 * for a texture.
 */
using System.Collections.Generic;
using UnityEngine;

public class SendProtocolLogic
{
    public static CreateHttpParam SendProtocol_Register()
    {
        // The registration number and login codes are read from GameServerData while the request
        // is built, so they must be set before these methods run.
        CreateHttpParam param = SendProtocol.GetRegister();
        SingletonMono<Https>.Instance.send(param);

        return param;
    }

    public static CreateHttpParam SendProtocol_WXLogin()
    {
        CreateHttpParam param = SendProtocol.GetWXLogin();
        SingletonMono<Https>.Instance.send(param);

        return param;
    }
    public static CreateHttpParam SendProtocol_WXBinding()
    {
        CreateHttpParam param = SendProtocol.WXBinding();
        SingletonMono<Https>.Instance.send(param);

        return param;
    }

    public static CreateHttpParam SendProtocol_Authentication(string name, string id)
    {
        CreateHttpParam param = SendProtocol.Authentication(name,id);
        SingletonMono<Https>.Instance.send(param);

        return param;
    }

    public static CreateHttpParam SendProtocol_LoginOfToken()
    {
        // The loading UI is shown before the request is built; nothing in this method hides it
        // again.
        UIManager.Instance().ui_loading.show();
        
        CreateHttpParam param = SendProtocol.GetTokenLogin();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam SendProtocol_SigningTheThirdParty()
    {
        CreateHttpParam param = SendProtocol.SigningTheThirdParty();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam SendProtocol_PhoneRegister()
    {
        CreateHttpParam param = SendProtocol.PhoneRegister();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam SendProtocol_LoopGetWWWSigningSta()
    {
        CreateHttpParam param = SendProtocol.LoopGetSigningSta();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam SendProtocol_GetWWWSigningPath()
    {
        CreateHttpParam param = SendProtocol.GetWWWSigningPath();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }
    
    public static CreateHttpParam TakeCash(int type)
    {
        CreateHttpParam param = SendProtocol.TakeCash(type);
        SingletonMono<Https>.Instance.send(param);
        return param;
    }
    
    public static CreateHttpParam GetTakeCashList()
    {
        CreateHttpParam param = SendProtocol.GetTakeCashList();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam SendProtocol_GetUserInfoData()
    {
        CreateHttpParam param = SendProtocol.GetUserInfoData();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static void SendProtocol_GetHead()
    {
        // Reads the URL from wxInfo, so wxInfo must be filled in, for example by a WX login,
        // before this is called.
        SingletonMono<Https>.Instance.GetHeadTexture(Singleton<GameServerData>.Instance.gsLoginData.wxInfo.headimgurl);
    }

    public static void SendProtocol_GetFlyBox(ActionToServerParam action_param)
    {
        // otherParam becomes the payload tansId. The other reward senders below pass it the same
        // way.
        CreateHttpParam param = SendProtocol.GetFlyBox(action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_GetWorkReward(ActionToServerParam action_param)
    {
        CreateHttpParam param = SendProtocol.GetWorkReward(action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_BeginWork(int work_id)
    {
        CreateHttpParam param = SendProtocol.GetBeginWork(work_id);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_Shake(ActionToServerParam action_param)
    {
        // shake_type becomes the payload type.
        CreateHttpParam param = SendProtocol.GetShake(action_param.shake_type, action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_Sign(ActionToServerParam action_param)
    {
        CreateHttpParam param = SendProtocol.GetSign(action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_GetTaskReward(ActionToServerParam action_param)
    {
        int task_id = action_param.task_id;
        int task_type;
        // Any actionType other than CGT_GAME_TASK is treated as a daily task. For example, an
        // action of type CGT_GAME_TASK with task_id 3 is sent as TT_GAME, quest 3.
        if (action_param.actionType == GameConstant.CGT_GAME_TASK)
            task_type = GameTaskConstant.TT_GAME;
        else
            task_type = GameTaskConstant.TT_DAY;
        CreateHttpParam param = SendProtocol.GetTaskReward(task_type, task_id, action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_UpdateTask(GameTaskVarItem tvi)
    {
        // Only the type and id come from tvi. The builder reads progress and status again from
        // GameTaskVarManager.
        CreateHttpParam param = SendProtocol.GetUpdateTask(tvi.task_type, tvi.task_id);
        SingletonMono<Https>.Instance.send(param);
    }

    public static CreateHttpParam SendProtocol_UpdateColumn()
    {
        CreateHttpParam param = SendProtocol.GetUpdateCatColumn();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam UpdateOfGold()
    {
        CreateHttpParam param = SendProtocol.GetUpdateGoldCoin();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static CreateHttpParam UpdateOfCat(int type, int value)
    {
        // type and value are passed on unchanged as the payload type and catCoinCost.
        CreateHttpParam param = SendProtocol.GetUpdateCatCoin(type, value);
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static void SendProtocol_AddADCount()
    {
        CreateHttpParam param = SendProtocol.GetUpdateADCount();
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_GetComboReward(ActionToServerParam action_param)
    {
        // The combo level comes from GameTempData cur_max_lv, not from action_param.
        CreateHttpParam param = SendProtocol.GetComboReward(Singleton<GameTempData>.Instance.cur_max_lv,action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_GetUnLockMapReward(ActionToServerParam action_param)
    {
        // map_id becomes the payload mapId, and otherParam goes into its token field.
        CreateHttpParam param = SendProtocol.GetUnlockMap(action_param.map_id,action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_GetCatLog()
    {
        CreateHttpParam param = SendProtocol.GetCatCoinLog();
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_SaveData(List<KeyValue> list,bool isAll)
    {
        // A repeated key in list throws while the request is built, so nothing is sent.
        CreateHttpParam param = SendProtocol.GetSaveData(list, isAll);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_LoadData(List<string> keyList = null)
    {
        // With no argument, keyList is null and the request has type 1. Any list gives type 2.
        CreateHttpParam param = SendProtocol.GetLoadData(keyList);
        SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_ADUpAnimalLv(ActionToServerParam action_param)
    {
        CreateHttpParam param = SendProtocol.AdUpAnimalLv(action_param.otherParam);
        SingletonMono<Https>.Instance.send(param);
    }

    public static CreateHttpParam SendProtocol_GetAnimalVarSystem()
    {
        CreateHttpParam param = SendProtocol.GetAnimalVarSystem();
        SingletonMono<Https>.Instance.send(param);
        return param;
    }

    public static void SendProtocol_BuyAnimalOfGold(AnimalVarItem avi)
    {
        CreateHttpParam param = SendProtocol.BuyAnimalOfGold(avi);
        // The flag is set before the NetManager check, so it is already on the param whether or
        // not the request is sent here.
        param.canComboProtocol = true;
        // The request is sent only when the check returns false. The check receives avi.getCopy(),
        // while the payload holds avi itself.
        if (!Singleton<NetManager>.Instance.checkProtocolOfBuyAnimalOfGold(avi.getCopy()))
            SingletonMono<Https>.Instance.send(param);
    }

    public static void SendProtocol_UseInviteCode(string code)
    {
        // The payload stays on param.sendProtocolData, so this param can also be passed to
        // ReSetAnimalOfGold.
        CreateHttpParam param = SendProtocol.UseInviteCode(code);
        SingletonMono<Https>.Instance.send(param);
    }
}

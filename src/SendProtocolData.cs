/*
 * Request payload types. Each BaseSendProtocolData subclass holds the fields a SendProtocol
 * builder sets before calling encode() to fill "content". Three classes here are MonoBehaviour
 * components with empty Start and Update. SendProtocol_Data_SaveData has no members.
 */
using UnityEngine;
using System.Collections.Generic;

public class SendProtocol_Default : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

public class SendProtocol_GetWorkReward : BaseSendProtocolData
{
    /// <summary>
    /// Filled from the builder's optional extra argument, which SendProtocolLogic takes from
    /// ActionToServerParam.otherParam.
    /// </summary>
    public string tansId;
}

public class SendProtocol_LoadData : BaseSendProtocolData
{
    /// <summary>
    /// 1 when GetLoadData gets a null key list, 2 when it gets a list.
    /// </summary>
    public int type;
    public List<string> keyList = new List<string>();
}

public class SendProtocol_PhoneRegister : BaseSendProtocolData
{
    public string opToken;

    public string operatorvalue;

    public string token;
}

public class SendProtocol_SaveData : BaseSendProtocolData
{
    /// <summary>
    /// 1 when GetSaveData is called with isAll true, 2 otherwise.
    /// </summary>
    public int type;
    /// <summary>
    /// Keys must be unique, because GetSaveData fills this with Dictionary.Add.
    /// </summary>
    public Dictionary<string, string> clientData = new Dictionary<string, string>();
}

public class SendProtocol_Data_SaveData
{ }

public class SendProtocol_Shake : BaseSendProtocolData
{
    public string tansId;
    public int type;
}

public class SendProtocol_Sign : BaseSendProtocolData
{
    public string tansId;
}

public class SendProtocol_SignContract : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

public class SendProtocol_SigningTheThirdParty : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

public class SendProtocol_TakeCash : BaseSendProtocolData
{
    public int type;

    /// <summary>
    /// Set from the logged-in phone_num.
    /// </summary>
    public string card_no;
}

/// <summary>
/// No fields; GetTokenLogin sends credentials as header fields and no content.
/// </summary>
public class SendProtocol_TokenLogin : BaseSendProtocolData
{
}

public class SendProtocol_UpdateCatColumn : BaseSendProtocolData
{
    public string catStr;
}

public class SendProtocol_UpdateCatData : BaseSendProtocolData
{
    public int type;
    public int catCoinCost;
}

public class SendProtocol_UpdateGoldData : BaseSendProtocolData
{
    /// <summary>
    /// Set from CoinManager gold_coin.
    /// </summary>
    public string coin;
}

public class SendProtocol_UpdateTaskSta : BaseSendProtocolData
{
    public int questType;
    public int questId;
    /// <summary>
    /// process and status are copied from the task's GameTaskVarItem progress and state.
    /// </summary>
    public int process;
    public int status;
}

public class SendProtocol_UseInviteCode: BaseSendProtocolData
{
    public string inviteCode;
}

public class SendProtocol_WWWSigning : BaseSendProtocolData
{
}

public class SendProtocol_WXBinding : BaseSendProtocolData
{
    public string code;
}

public class SendProtocol_WXRegister : BaseSendProtocolData
{
    public string code;
}

/*
 * More request payload types. SendProtocol builders fill their fields and append encode() as
 * "content". SendProtocol_AddADCount and SendProtocol_GetAnimalVarSystem have no fields, matching
 * the header-only requests for those protocols.
 */
using System.Collections.Generic;
using UnityEngine;
public class SendProtocol_AddADCount : BaseSendProtocolData
{
}

public class SendProtocol_ADUpAnimalLv : BaseSendProtocolData
{
    /// <summary>
    /// Filled from the optional extra argument of AdUpAnimalLv.
    /// </summary>
    public string tansId;
}

public class SendProtocol_Authentication : BaseSendProtocolData
{
    /// <summary>
    /// The builder URL-escapes name but not number.
    /// </summary>
    public string name;
    public string number;
}

public class SendProtocol_BeginWork : BaseSendProtocolData
{
    public int workId;
}

public class SendProtocol_BuyCatOfGold : BaseSendProtocolData
{
    /// <summary>
    /// BuyAnimalOfGold adds exactly one item per request.
    /// </summary>
    public List<AnimalVarItem> catBuyData = new List<AnimalVarItem>();
}

public class SendProtocol_GetAnimalVarSystem : BaseSendProtocolData
{
}

public class SendProtocol_GetComboReward : BaseSendProtocolData
{
    /// <summary>
    /// Filled from GameTempData cur_max_lv rather than from an animal id supplied by the caller.
    /// </summary>
    public int animalId;
    public string tansId;
}

public class SendProtocol_GetFlyBox : BaseSendProtocolData
{
    public string tansId;
}

public class SendProtocol_GetTaskReward : BaseSendProtocolData
{
    public int questType;
    public int questId;
    public string tansId;
}

public class SendProtocol_GetUnlockMapReward : BaseSendProtocolData
{
    public int mapId;
    /// <summary>
    /// Receives GetUnlockMap's extra argument.
    /// </summary>
    public string token;
}

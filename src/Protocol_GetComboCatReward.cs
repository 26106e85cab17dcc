/*
    领取新等级奖励
*/
public class Protocol_GetComboCatReward : BaseProtocolContent
{
    /// <summary>
    /// Starts null, so test it before reading the reward fields.
    /// </summary>
    public Protocol_Data_GetComboCatReward data;
}

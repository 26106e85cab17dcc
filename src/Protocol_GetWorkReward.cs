/*
    领取工作奖励
*/
public class Protocol_GetWorkReward : BaseProtocolContent
{
    /// <summary>
    /// Starts null, so check it before reading the work reward.
    /// </summary>
    public Protocol_Data_GetWorkReward data;
}

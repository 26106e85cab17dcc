/*
    领取任务奖励
*/
public class Protocol_GetTaskReward : BaseProtocolContent
{
    /// <summary>
    /// Starts null until a reply assigns the task reward payload.
    /// </summary>
    public Protocol_Data_GetTaskReward data;
}

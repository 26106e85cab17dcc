//领取任务奖励
public class Protocol_Data_GetTaskReward : Protocol_Data_Base_Reward
{
}

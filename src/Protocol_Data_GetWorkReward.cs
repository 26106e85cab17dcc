//获取工作奖励
public class Protocol_Data_GetWorkReward : Protocol_Data_Base_Reward{
    
}

/*
    解锁字母地图获取奖励
*/
public class Protocol_Data_GetUnLockMapReward : Protocol_Data_Base_Reward
{
}

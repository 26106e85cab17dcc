/*
    领取连击红包
*/
public class Protocol_Data_GetComboCatReward : Protocol_Data_Base_Reward
{

}

/*
    工作奖励基本数据
*/
public class Protocol_Data_Base_Reward{
    /// <summary>
    /// Shared reward reply; rewardNum is a string, not a number.
    /// </summary>
    public int type;
    public string rewardNum;
    //扩展数组 每个参数各不相同
	public string num;
}

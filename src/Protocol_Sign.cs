/*
    签到
*/
public class Protocol_Sign : BaseProtocolContent{
}


//签到
public class Protocol_Data_Sign : Protocol_Data_Base_Reward{
    /// <summary>
    /// Total number of sign-ins, returned with the sign-in reward.
    /// </summary>
    public int count;//累计签到

}

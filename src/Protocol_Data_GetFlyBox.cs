/// <summary>
/// Fly-box reward: the shared reward fields plus a count.
/// </summary>
public class Protocol_Data_GetFlyBox : Protocol_Data_Base_Reward
{
    public int count;
}

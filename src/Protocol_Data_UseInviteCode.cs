/// <summary>
/// Invite-code reward: type picks the coin kind, and both amounts are strings.
/// </summary>
public class Protocol_Data_UseInviteCode
{
    public int type;//type 1领猫币2领金币
    public string rewardNum;
    public string num;
}

/*
    解锁地图奖励
*/
public class Protocol_GetUnlockMapReward : BaseProtocolContent
{
    /// <summary>
    /// Payload type spells UnLock with a capital L; starts null.
    /// </summary>
    public Protocol_Data_GetUnLockMapReward data;
}

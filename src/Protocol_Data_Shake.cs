//摇一摇
public class Protocol_Data_Shake : Protocol_Data_Base_Reward{
}

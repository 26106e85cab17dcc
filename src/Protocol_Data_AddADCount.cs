/*
    更新广告次数
*/
public class Protocol_Data_AddADCount
{
    /// <summary>
    /// Ad count field carried by the ad count update.
    /// </summary>
    public int adCount;//广告次数
}

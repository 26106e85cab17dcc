/*
    观看广告领取金币，将动物升级
 */
public class Protocol_ADUpAnimalLv : BaseProtocolContent
{
	public Protocol_DATA_AD_UP_ANIMAL_LV data;
}

/// <summary>
/// Payload read through the data field of Protocol_ADUpAnimalLv after an ad upgrade.
/// </summary>
public class Protocol_DATA_AD_UP_ANIMAL_LV
{
    //当前广告次数
    public int adValid;
    //当天领取次数
    public int count;
}

/*
 * Cat-coin log payload; rewardRecordList starts empty rather than null.
 */
using System.Collections.Generic;



public class Protocol_Data_GetCatCoinLog{
    public	List<GetCatCoinItem> rewardRecordList	= new List<GetCatCoinItem>();

}

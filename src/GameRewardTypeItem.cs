/*
 * Maps a reward type number to its description, keyed by type. getMessage joins the two as
 * "type:str".
 */
using UnityEngine;

public class GameRewardTypeItem : ABS_SystemItemDataOfLong
{
    /// <summary>
    /// ID
    /// </summary>
    public int type;
    /// <summary>
    /// 类型描述
    /// </summary>
    public string str;

    public long getKey()
    {
        return type;
    }

    public string getMessage()
    {        
        return type + ":" + str;
    }
}

/*
 * Keeps two in-memory lists of ad request records, one for ads that were generated but not yet
 * watched and one for watched ads, and builds a debug text from both. Records enter the unwatched
 * list through addInit, and getLastNoLook reads the newest of them.
 */
using System.Collections.Generic;
using UnityEngine;
/** 广告与服务器的管理器 */
public class AD_To_Server_Manager : Singleton<AD_To_Server_Manager>{
    
    /** 未看完但已经生成了的 广告的集合 用来防止 服务器刷刷刷的刷不存在的ID */
    public List<AD_To_Server_Param> noLookList = new List<AD_To_Server_Param>();
    /** 看过完了的广告集合 */
    public List<AD_To_Server_Param> lookList = new List<AD_To_Server_Param>();


    /** 添加一个看完的广告 这个做判断来使用 凡是,刚生成但没有存在的ID 都不统计 */
    public void addLook(AD_To_Server_Param item) {
    }

    /** 添加一个未看完并记录的广告 */
    public void addInit(AD_To_Server_Param item) {
        noLookList.Add(item);
    }


    /** 获取最后一个未看的广告 */
    public AD_To_Server_Param getLastNoLook() {
        // Returns the most recently added unwatched record, or null when none has been added.
        if (noLookList.Count > 0)
            return noLookList[noLookList.Count-1];
        return null;
    }

    /** 调试图中,生成的调试信息 */
    public string getMessage() {
        StringBuffer sb = new StringBuffer();
        sb.append("一共生成过" + noLookList.Count +"次");
        // Indexes in the debug text start at 0.
        for (int i = 0; i < noLookList.Count; i++) {
            sb.append("第" + i + "个是" + noLookList[i].key);
        }

        sb.append("一共看过" + lookList.Count);
        for (int i = 0; i < lookList.Count; i++) {
            sb.append("第" + i + "个是" + lookList[i].key);
        }
        return sb.getMessage();
    }


}

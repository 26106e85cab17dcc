using UnityEngine;
using LitJson;

/** 游戏数据类中重要的一个数据类. 用来加启动ID */
public class GameOtherValueData : GzJsonItem{
    //加载了多少次游戏
    public int loadCount;
    //已领取开场红包的加载次数
    public int getStartHBOfLoadCount;
}

/*
 * Declares the game's UI and data contracts. These are interfaces for screens that open, close and
 * reshow, for drag-and-drop callbacks, event listeners, effect completion and keyed or ordered
 * items, plus enums for ad display type, camera, gender and screen anchoring.
 */
using UnityEngine;

/**
 * 广告界面, 广告完结逻辑
 * */
public interface ABS_AD_UI
{
    void adOver();
}

public interface ABS_OrderByItem
{
    int getIndex();
}

public interface ABS_SystemItemData
{
    string getKey();
    string getMessage();
}

public interface ABS_SystemItemDataOfLong
{
    long getKey();
    string getMessage();
}

/**
 * UI打開方式
 * */
public interface ABS_UI
{
    void openUI();
    void closeUI();

    void reShow();
}

/**
 * 顯示類型，
 * */
public enum AD_ShowType
{
    AD_NULL = -1,          //無
    AD_T_SIGN = 0,         //簽到類
    AD_T_DAY_TASK = 1,     //天天任務
    AD_T_GAME_TASK = 2,    //游戏任务
    AD_T_WORK = 3,         //成就任務-工作
    AD_T_BOX = 4,          //成就任務-寶箱
    AD_T_SHAKE = 5,        //成就任務-搖一搖
    AD_TUP_NEW_LV = 6,     //升级獲取动物
    AD_T_UNLOCK_MAP = 7,   //解锁地图
    AD_T_BUY_ANIMAL = 8,   //購買動物
    AD_T_DOUBLE_LV = 9,   //双倍等级
    AD_T_OFF_LINE = 10,     //離線金幣界面
    AD_T_ACCELERATE = 11,   //離線加速界面
    /// <summary>
    /// AD_INVITE_CODE is -2, below AD_NULL, and outside the 0 to 11 run of the other ad types.
    /// </summary>
    AD_INVITE_CODE = -2,          //邀请码
}

public enum CameraType
{
    T_Null = 0,
    T_MainUI = 1,
    T_Main3D = 2,
}

public interface DragInterface
{
    void setClickItem(DragItem item);
    void dragUp(DragItem item);
    void dragUpHasSame(DragItem click, DragItem target);
    void dragUpNotSame(DragItem click, DragItem target);
}

public enum EffectType
{
    ET_ALPHA = 0,
    ET_MOVE = 1,
}

public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2,
}

public interface GzEventInterface
{
    /// <summary>
    /// eventParam defaults to null, so implementations must handle calls that carry no parameter.
    /// </summary>
    void gzEventListener(int key, GzEventParam eventParam = null);
}

public interface HttpHandle
{
    void addHandle(CreateHttpParam param);
}

public interface Interface_encode
{
    string encode();
}

public enum MaoType
{
    /// <summary>
    /// FULL_SCREEN, NONE and NORMAL all equal 0, so they compare equal and a value of 0 cannot tell
    /// which name was meant.
    /// </summary>
    FULL_SCREEN = 0,
    NONE = 0,
    NORMAL = 0,
    TOP_LEFT = 1,
    TOP_RIGHT = 2,
    BOTTOM_LEFT = 3,
    BOTTOM_RIGHT = 4,
    TOP_FULL = 5,
    BOTTOM_FULL = 6,
    LEFT = 7,
    RIGHT = 8,
    LEFT_FULL = 9,
    RIGHT_FULL = 10,
    COLLIDER_FULL = 11,
    TOP = 12,
    BOTTOM = 13,
    FIT = 14,
    CenterFull = 15,
}

public enum Mao_LeftRight
{
    LEFT = 0,
    RIGHT = 1,
}

public enum Mao_TopBottom
{
    TOP = 0,
    BOTTOM = 1,
}

public interface UI_EffectInterface
{
    /// <summary>
    /// key defaults to -1 when the caller passes none.
    /// </summary>
    void effectOver(EffectType et, int key = -1);
}

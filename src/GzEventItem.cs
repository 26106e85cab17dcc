/*
 * GzEventItem ties one int event code to one listener and hands it the code and an optional
 * parameter object when triggered. GzEventParam is that parameter object: it holds a general
 * objParam and secondParam plus task, error, coin and map fields, and its factories fill only the
 * fields that one kind of event needs.
 */
using UnityEngine;

public class GzEventItem : ABS_SystemItemDataOfLong
{

    /// <summary>
    /// getKey widens this int to long for its base type.
    /// </summary>
    public int event_type;

    public GzEventInterface interfaceItem = null;

    //带入一个整形数据
    public GzEventItem(int key)
    {
        event_type = key;
    }


    public long getKey()
    {
        return event_type;
    }

    public string getMessage()
    {
        return "事件" + event_type;
    }

    //事件二级触发
    public void triggerEvent(GzEventParam param = null)
    {
        // An item without a listener ignores the trigger.
        if (interfaceItem != null)
        {
            interfaceItem.gzEventListener(event_type, param);
        }
    }
}

/// <summary>
/// 事件传值对象
/// </summary>
public class GzEventParam {

	//错误类型
	public int errorType;

    /// <summary>
    /// 扣除声音类型 1金币 2喵币
    /// </summary>
    public int consumeCatType = -1;
    /// <summary>
    /// 扣除喵币的数量
    /// </summary>
    public int consumeCat;

    /// <summary>
    /// Starts at -1, like consumeCatType, so an unset value can be told apart from a real one.
    /// </summary>
    public int task_id = -1;//任务编号
    public int taskType;//任务类型
	public int taskParam;//任务参数

    /// <summary>
    /// isTask compares this field with 10 and 11.
    /// </summary>
    public int coin_get_type;

    public int map_id = 0;

    /// <summary> ---后台消耗金币 </summary>
    public bool updateGoldToProtocol = true;
    //对象数据传入，string,int,object对象
    public object objParam;
	public object secondParam;


	public GzEventParam(object value = null , object secondValue = null){
		objParam = value;
		secondParam = secondValue;
	}


	public static GzEventParam GetParam(object value = null , object secondValue = null){
		return new GzEventParam (value, secondValue);
	}

    /// <summary>
    /// Leaves objParam null, so the getParamOf methods should not be used on this object.
    /// </summary>
    public static GzEventParam GetTaskParam(int type, int taskParam = 0)
    {
        GzEventParam param = new GzEventParam();
        param.taskType = type;
        param.taskParam = taskParam;
        return param;
    }

	/// <summary>
	/// The error value goes into objParam, so listeners read it with the getParamOf methods.
	/// </summary>
	public static GzEventParam GetErrorParam(int errorType,object errorValue){
		GzEventParam param = new GzEventParam (errorValue,null);
		param.errorType = errorType;

		return param;
	}

	/// <summary>
	/// The cast throws on a value of another type, and on null for int and bool; the string getter
	/// gives null instead.
	/// </summary>
	public int getParamOfInt(){
		return (int)objParam;
	}

	public string getParamOfString(){
		return (string)objParam;
	}

	public bool getParamOfBool(){
		return (bool)objParam;
	}

    /// <summary>
    /// 是否是任务获得
    /// </summary>
    /// <returns>是则返回true</returns>
    public bool isTask()
    {
        // Example: coin_get_type 10 or 11 gives true, while the default 0 gives false.
        return coin_get_type == 10 ||
            coin_get_type == 11;
    }
}

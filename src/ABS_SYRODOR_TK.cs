/*
 * Wraps the TalkingDataGA analytics calls the game uses. init starts the session with an app key
 * and the Android channel, then registers the device ID as the account, with the app version as
 * its game server. Every event helper builds a string-keyed parameter dictionary and passes it to
 * TalkingDataGA.OnEvent under an event key. The client-error helpers only route into those helpers
 * with fixed event keys. LOG_TK is shared static state: init overwrites it, and it gates the
 * per-event debug logging.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// talkingData 工程
/// </summary>
public class ABS_SYRODOR_TK
{

    /// <summary>
    /// 是否输出日志
    /// </summary>
    public static bool LOG_TK = true;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="key"></param>
    /// <param name="logOpen"></param>
    public static void init(String key , bool logOpen = true)
    {
        // init overwrites the static flag on every call, so a later call with logOpen false
        // silences the per-event logging of every helper that checks LOG_TK.
        LOG_TK = logOpen;

        if (LOG_TK)
        {
            Debug.LogError("初始化talkingdata");
        }
        // The channel is read from the GzAndroid singleton before the session starts, and
        // setAccount runs only after OnStart has been called.
        TalkingDataGA.OnStart(key, getChannelID());

        setAccount();
    }



    /// <summary>
    /// 设置账户信息
    /// </summary>
    private static void setAccount()
    {
        // The device ID reported by TalkingDataGA doubles as the account ID, and the app version
        // string goes into the game server field.
        TDGAAccount gameAccount = TDGAAccount.SetAccount(getAccountId());
        gameAccount.SetGameServer(Application.version);
    }


    /// <summary>
    /// 获取账户ID
    /// </summary>
    /// <returns></returns>
    public static String getAccountId()
    {
        return TalkingDataGA.GetDeviceId();
    }

    public static String getChannelID()
    {
        String channelId = string.Empty;
        channelId = Singleton<GzAndroid>.Instance.GetChannel();

        // This log uses LogError and is not gated by LOG_TK, so the channel is printed even when
        // event logging is off.
        Debug.LogError("渠道为" + channelId);
        return channelId;
    }




    /// <summary>
    /// 事件统计
    /// </summary>
    /// <param name="eventKey"></param>
    public static void TKEvent(String eventKey)
    {
        // An empty parameter map is sent, so the event carries only its key.
        Dictionary<string, object> map = new Dictionary<string, object>();
        TKEvent(eventKey, map);
    }

    /// <summary>
    /// 事件统计
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="map"></param>
    public static void TKEvent(String eventKey, Dictionary<string, object> map)
    {
        if (LOG_TK)
        {
            Debug.Log("产生事件" + eventKey);
        }
        TalkingDataGA.OnEvent(eventKey, map);
    }

    /// <summary>
    /// 以值的方式上传
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="value"></param>
    public static void TKEventOfValue(String eventKey, string value)
    {
        if (LOG_TK)
        {
            Debug.Log("产生事件" + eventKey + " 参数 " + value);
        }
        Dictionary<string, object> map = new Dictionary<string, object>();
        // A null value is replaced by the event key, so TKEventOfValue("A", null) sends {"A":
        // "A"}. The log line above has already printed the original null as empty text.
        if(value == null)
        {
            value = eventKey;
        }
        // The event key is reused as the single parameter name.
        map.Add(eventKey, value);
        TalkingDataGA.OnEvent(eventKey, map);
    }

    /// <summary>
    /// 以mapKey键的方式上传
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void TKEventOfMap(String eventKey, String key , string value)
    {
        if (LOG_TK)
        {
            Debug.Log("产生事件" + eventKey);
        }
        Dictionary<string, object> map = new Dictionary<string, object>();
        map.Add(key, value);
        TalkingDataGA.OnEvent(eventKey, map);
    }

    /// <summary>
    /// 以mapKey键整形的方式上传
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void TKEventOfInt(String eventKey, String key, int value)
    {
        if (LOG_TK)
        {
            Debug.Log("产生事件" + eventKey);
        }
        Dictionary<string, object> map = new Dictionary<string, object>();
        // The value is stored as a boxed int rather than as text, unlike TKEventOfMap.
        map.Add(key, value);
        TalkingDataGA.OnEvent(eventKey, map);
    }

	/// <summary>
	/// 客户端错误统计
	/// </summary>
	/// <param name="key"></param>
	/// <param name="param"></param>
	public static void TKEventOfClientError(string key , string param)
	{
		TKEventOfMap(GzTkConstant.CLIENT_ERROR_GZTK, key, param);
	}

	/// <summary>
	/// 客户端错误统计
	/// </summary>
	/// <param name="key"></param>
	/// <param name="param"></param>
	public static void TKEventOfClientError(string key , int param)
	{
		// The number is turned into its decimal text and sent under CLIENT_ERROR_GZTK, with the
		// given key as the parameter name.
		TKEventOfMap(GzTkConstant.CLIENT_ERROR_GZTK, key, param.ToString());
	}


    /// <summary>
    /// 客户端从出错提交捕获每一例异常发生时的信息
    /// </summary>
    /// <param name="errorMessage"></param>

    public static void TKEventOfCurStackTrace(string errorMessage = null)
    {
        if (errorMessage == null)
        {
            // With no message, the stack trace summary from GzUnityTools is sent instead.
            errorMessage = GzUnityTools.GetStackTraceModelName();
        }
		TKEventOfValue(GzTkConstant.CLIENT_ERROR_STACK_TRACE, errorMessage);
    }


    /// <summary>
    /// 客户端统计异常报错
    /// </summary>
    /// <param name="errorMessage"></param>
    public static void TKEventOfException(string errorMessage)
    {
		TKEventOfValue(GzTkConstant.CLIENT_ERROR_EXCEPTION, errorMessage);
    }

    public static void TKEventOfException(Exception exception)
    {
		// An exception that was never thrown has a null StackTrace, and TKEventOfValue then sends
		// the event key as the value.
		TKEventOfValue(GzTkConstant.CLIENT_ERROR_EXCEPTION, exception.StackTrace);
    }

}

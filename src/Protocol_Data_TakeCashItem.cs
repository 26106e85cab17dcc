/*
 * One withdrawal record turned into display text. The state picks the status wording, and type
 * looks up the amount through getDict. The date and gettime strings are parsed as longs, converted
 * by TimeTools, and then formatted.
 */
using System;

public class Protocol_Data_TakeCashItem
{
    public string orderId;
    public int state;//提现状态
    public string date;//提现发起时间
    public int type;//提现类型
    public string gettime;
    public int queuing;

    /// <summary>
    /// 获得状态Message
    /// </summary>
    /// <returns>The message.</returns>
    public string getMessage()
    {
        string message = string.Empty;
        // Only state 1 counts as exchanging and 0 as failed; 2 and every other value fall through
        // to the exchanged wording.
        if(isExchangeing())
        {
            // The amount is the looked-up entry's RMB with .00 appended, so an RMB of 5 reads
            // 5.00.
            message = "正在兑换" + getDict().RMB + ".00元红包券";
        }
        else if(isFail())
        {
            message = "兑换失败" + getDict().RMB + ".00元红包券";
        }
        else
        {
            message = "已兑换" + getDict().RMB + ".00元红包券";
        }
        return message;
    }

    public string getExchangeTime()
    {
        // long.Parse throws if date is null or not numeric; the parsed value goes through
        // TimeTools and is then used as DateTime ticks.
        System.DateTime time = new System.DateTime(TimeTools.getTimeOfClientTime(long.Parse(date)));
        return "兑换时间: " + TimeTools.getFullDateTime(time);
    }

    public string getGetTime()
    {
        // Same conversion as getExchangeTime, applied to gettime.
        System.DateTime time = new System.DateTime(TimeTools.getTimeOfClientTime(long.Parse(gettime)));
        return "发货时间: " + TimeTools.getFullDateTime(time);
    }

    public string getQueuingStr()
    {
        return "审核通过 (前方还有" + queuing + "人在排队\r预计24小时到账)";
    }

    public bool isExchangeing()
    {
        // getMessage uses this check and isFail, never isSuccess.
        return state == 1;
    }

    public bool isFail()
    {
        return state == 0;
    }

    public bool isSuccess()
    {
        return state == 2;
    }

    public GameTakeCashType getDict()
    {
        // Looks up the entry for type on the GameTakeCashSystem instance; each getMessage call
        // does exactly one lookup.
        return GameTakeCashSystem.Instance().getItemOfKey(type);
    }
}

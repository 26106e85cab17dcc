/*
 * Converts between the client clock in DateTime ticks and a millisecond count measured from
 * 1970-01-01 08:00 local time, and formats both as strings. Most helpers go through C_C_TIME or
 * C_JAVA_TIME, which parse that reference moment and add getTimeDiff, which is always 0. Day
 * helpers compare dates by their long date strings and step by one day's tick count.
 */
using UnityEngine;
using System;
/**
 * 时间工具类
 * 
 */
public class TimeTools{
	
	public const int DEFAULT_SEC = 1000;//秒
	
	public const int DEFAULT_MINUTE = 60000;//分钟
	private static long timeDiff = -1;
	/**
	 * 类似java 毫秒为计算值 
	 * 
	 */
	public static long C_JAVA_TIME(){
		// Ticks/10000 turns 100-nanosecond ticks into milliseconds, so this is the reference
		// moment in milliseconds.
		return DateTime.Parse("1970-01-01 08:00:00").Ticks/10000 + getTimeDiff ();
	}
	/**
	 * 1970-10:00-c#计时器
	 * @return
	 */
	public static long C_C_TIME(){
		return DateTime.Parse("1970-01-01 08:00:00").Ticks + getTimeDiff ();
	}
	
	/**
	 * 获取服务器时间-正常是java的时间格式
	 * 
	 */
	public static long getTimeOfServerTime(){
		// Gives the milliseconds since the reference moment by the local clock; this equals Unix
		// milliseconds only when the device runs at UTC+8.
		long ticks = DateTime.Now.Ticks - C_C_TIME();
		return ticks/10000;
	}
	/**
	 * 根据给定的服务器时间获取转换的时间-正常是java的时间格式
	 * @param time
	 * @return
	 */
	public static long getTimeOfClientTime(long javaservertime){
		// Inverse of getTimeOfServerTime: milliseconds times 10000 back to ticks, plus the
		// reference ticks.
		return javaservertime * 10000 + C_C_TIME();
	}
	public static long getTimeOfClientTime(){
		return DateTime.Now.Ticks;
	}
	/**
	 * 客户端转换 为csharp时间格式
	 * 
	 */
	public static string getTimeStrOfClientTime(){
		return new DateTime(getTimeOfClientTime()).ToString("dd HH:mm:ss");
	}
	/**
	 * 获取服务器时间 类型
	 * @return
	 */
	public static string getTimeStrOfServerTime(){
		return getTimeStrOfServerTime (getTimeOfServerTime ());
	}
	
	/**
	 * 根据给定的服务器时间 获取 实际状况的服务器时间 日期形式
	 * @param time
	 * @return
	 */
	public static string getTimeStrOfServerTime(long javaservertime){
		// Adding the reference milliseconds and scaling by 10000 gives absolute ticks for the
		// DateTime.
		return new DateTime((javaservertime + C_JAVA_TIME())*10000).ToString ("yyyy-MM-dd HH:mm:ss");
	}
	/**
	 * 得到年月日
	 * 
	 */
	public static string getTimeStrOfSeverTime_y_m_d(long javaservertime){
		return new DateTime((javaservertime + C_JAVA_TIME())*10000).ToString ("yyyy-MM-dd");
	}
	/**
	 * 根据给定的客户端时间获取 以小时=分=秒的格式 返回 
	 * 
	 */
	public static string[] getTimeStrOfClientTime_HH_mm_ss(long clienttime){
		string[] backValue = new string[3];
		DateTime dt = new DateTime (clienttime);
		backValue [0] = dt.ToString ("HH");
		backValue [1] = dt.ToString ("mm");
		backValue [2] = dt.ToString ("ss");
		return backValue;
	}
	
	/**
	 * 根据给定的服务器时间获取 以小时=分=秒的格式
	 * @param javaservertime
	 * @return
	 */
	public static string[] getTimeStrOfServerTime_HH_mm_ss(long javaservertime){
		string[] backValue = new string[3];
		DateTime dt = new DateTime((javaservertime + C_JAVA_TIME())*10000);
		backValue [0] = dt.ToString ("HH");
		backValue [1] = dt.ToString ("mm");
		backValue [2] = dt.ToString ("ss");
		return backValue;
	}
	/**
	 * 根据给定的服务器时间获取 实际状况的服务器时间 日期形式 无年 
	 * @param javaservertime
	 * @return
	 */
	public static string getShortTimeStrOfServerTime(long javaservertime){
		return new DateTime((javaservertime + C_JAVA_TIME())*10000).ToString ("dd HH:mm:ss");
	}
	
	/**
	 * 根据给定的客户端时间-根据指定时间获取 实际状况的服务器时间 日期形式 无年 
	 * @param javaservertime
	 * @return
	 */
	public static string getShortTimeStrOfClientTime(long clienttime){
		return new DateTime(clienttime).ToString ("dd HH:mm:ss");
	}
	
	/**
	 * 根据给定的服务器时间 返回时间格式化的字符串
	 * @param javaservertime
	 * @return
	 */
	public static string getTimeStrOfClientTime(long javaservertime){
		// Takes server milliseconds despite its name, and gives the same text as
		// getTimeStrOfServerTime(long).
		return new DateTime((javaservertime + C_JAVA_TIME())*10000).ToString ("yyyy-MM-dd HH:mm:ss");
	}
	/**
	 * 获取与当前时间的毫秒差距
	 */
	public static float getTimeDelayFormNow(long javaservertime){
		//转化后的当前时间
		long nowClientTime = getTimeOfServerTime ();
		// The result is in seconds: a time 1500 ms ago gives 1.5.
		return (nowClientTime - javaservertime) * 0.001f;
	}
	
	/**
	 * 根据总时间 获取不同单位的次数 
	 * @return
	 */
	public static int[] getCountTimeOf(long total){
		// Example: total 3725000 ms gives 3725 s, then 1 hour with 125 s left, then 2 minutes and
		// 5 seconds, so {1,2,5}; hours are not capped at 24.
		int totalTime = (int)(total / DEFAULT_SEC);
		int hour = totalTime / 3600;
		totalTime = totalTime - hour * 3600;
		int minute = totalTime /60;
		totalTime = totalTime - minute * 60;
		int seconds = totalTime % 60;
		return new int[]{hour,minute,seconds};
	}
	/**
	 * 得到从 1970年 到如今 的计数秒数-客户端时间
	 * @return
	 */
	public static long getClientTimeForm1970(){
		
		// Gives the same value as getTimeOfServerTime, in milliseconds.
		long futimeOfClient = TimeTools.getTimeOfClientTime() - C_C_TIME ();
		
		return futimeOfClient / 10000;
	}
	/**
	 * 根据 javaservertime 得到返回格式化结果
	 * 
	 */
	public static long getFormatTimeOfServer(long javaservertime){
		return new DateTime((javaservertime + C_JAVA_TIME())*10000).Ticks;
	}
	
	/**
	 * 得到时间偏移转换值
	 * @return
	 */
	private static long getTimeDiff(){
		// timeDiff is only set here, so the offset is 0 from the first call on and never changes.
		if(timeDiff == -1){
			timeDiff = 0;
		}
		return timeDiff;
	}
	
	/**
	 * 比较两个时间是否在相邻的一天，即后这一天刚好比前一天大一天
	 */
	public static bool IsNextDay(DateTime firstDay, DateTime secondDay)
	{
		// 864000000000 ticks is 24 hours; adding it and comparing long date strings checks
		// calendar days, so 23:00 followed by 01:00 the next day counts as adjacent.
		DateTime day = new DateTime(firstDay.Ticks+ 864000000000);
		return day.ToLongDateString () == secondDay.ToLongDateString ();
	}

	public static string getFullDateTime(DateTime dt){
		return dt.ToString ("yyyy-MM-dd HH:mm:ss");
	}
	public static string getFullTime(DateTime dt){
		return dt.ToString ("HH:mm:ss");
	}
	/**
	 * 剩余到第二天的时间 实质上是剩余时间
	 */
	public static long getSurplusTimeToNextDay(){
		DateTime dt = DateTime.Now;
		//实际配置数值 PS 其实这是个剩余时间 倒计时
		long oneDayTick2 = 24L*60L*60L*1000L*10000L;
		// Ticks left until midnight, ignoring milliseconds; at 23:59:30 this is 30 s or 300000000
		// ticks, and at 00:00:00 it is a full day.
		return oneDayTick2 - (dt.Hour*60L*60L+dt.Minute*60+dt.Second)*1000L*10000L;
	}

	public static string getSurplusTimeToNextDayOfShow(){
		// The remaining ticks become a DateTime near year 1, so only the clock part is shown; 30 s
		// shows 00:00:30, and a full day wraps to 00:00:00.
		return getFullTime (new DateTime(getSurplusTimeToNextDay()));
	}

	public static bool IsSameDate(DateTime date1,DateTime date2){
		return date1.ToLongDateString () == date2.ToLongDateString ();
	}

	/**
	 * 是否到第二天
	 * 
	 */
	public static bool IsNextDate(DateTime date1,DateTime date2){
		// Mind the argument order: this is true when date1 falls on the day after date2.
		return new DateTime(date2.Ticks + GetOneDayTicks()).ToLongDateString () == date1.ToLongDateString ();
	}
	/**
	 * 
	 * 一天的Ticks数 
	 * 
	 */
	public static long GetOneDayTicks(){
		return  864000000000;
	}

	/**
	 * 获取指定天数之前的时间
	 * 
	 */
	public static DateTime GetSubDay(DateTime dt,int day){
		long len = dt.Ticks - GetOneDayTicks () * day;
		// The DateTime constructor throws if the result falls before year 1.
		return new DateTime (len);
	}


}

/*
 * Stopwatch in milliseconds read from TimeTools.getTimeOfServerTime. The constructors start it,
 * setEnd or getDiffTimeOfEndLogic stop it, and endToStart lets the next interval begin where the
 * last one ended.
 */
using UnityEngine;

public class TimeToolsItem{
	private string name = string.Empty;
	private long start;
	private long end;
	public TimeToolsItem(){
		setStart();
	}
	public TimeToolsItem(string _name){
		name = _name;
		setStart();
	}
	
	public void setStart(long time){
		start = time;
	}
	
	/// <summary>
	/// Constructors call this virtual method, so an override runs before a subclass constructor
	/// body.
	/// </summary>
	public virtual void setStart(){
		start = TimeTools.getTimeOfServerTime ();
	}
	
	public void setEnd(){
		end = TimeTools.getTimeOfServerTime ();
	}
	public long getDiffTime(){
		return end - start;
	}
	
	public long getDiffTimeOfEndLogic(){
		setEnd ();
		return end - start;
	}
	
	public void print(string str){
		// Uses the stored end without updating it, so call setEnd first or the interval comes out
		// as -start.
		Debug.LogError (name + "间隔时间"+ (getDiffTime()) + ":" + str);
	}
	
	public void print(){
		print (string.Empty);
	}
	
	public string getMessage(){
		return getMessage (string.Empty);
	}
	
	public string getMessage(string str){
		return name + "间隔时间"+ (end-start)+ ":" + str;
	}
	/**
	 * 重置开始
	 */
	public virtual void reStart(){
		setStart ();
	}
	/**
	  * 当前结束设置为起始
	  * 
	  */
	public void endToStart(){
		start = end;
	}
	public long getStartTime(){
		return start;
	}
	public long getEndTime(){
		return end;
	}
}

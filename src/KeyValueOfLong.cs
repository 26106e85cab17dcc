/*
 * Same key and value holder as KeyValue, but the key is a long and the class implements
 * ABS_SystemItemDataOfLong. Values are still stored as text and parsed when read.
 */
using UnityEngine;
using System;

public class KeyValueOfLong:ABS_SystemItemDataOfLong
{
	private long key;
	private String value;
	
	private GameObject objectValue;//可以保存对象
	
	public KeyValueOfLong(int _key,int _value){
		key=_key;
		value=_value+"";
	}
	public KeyValueOfLong(int _key,string _value){
		key=_key;
		value=_value;
	}
	public KeyValueOfLong(long _key,long _value){
		key=_key;
		value=_value+"";
	}
	public KeyValueOfLong(int _key,bool _value){
		key=_key;
		setValue(_value);
	}
	
	public KeyValueOfLong(string _key,string _value){
		// The key text must be a whole number within the range of long, or long.Parse throws.
		key=long.Parse(_key);
		value=_value;
	}
	public KeyValueOfLong(long _key,GameObject _value){
		key=_key;
		objectValue=_value;
	}
	
	public long getKey(){
		return key;
	}
	
	public void addValueOfInt(){
		// A null value, as left by the GameObject constructor, starts the counter at "1"; any
		// other value is parsed and incremented.
		if(value==null){
			value="1";
		}else{
			setValue(1+getValueOfInt());
		}
	}
	
	/// <summary>
	/// A null value prints as nothing: key 5 holding only a GameObject gives "5:".
	/// </summary>
	public string getMessage(){
		return key+":"+value;
	}
	
	public string getValue(){
		return value;
	}
	
	public bool getValueOfBool(){
		return bool.Parse(value);
	}
	
	public long getValueOfLong(){
		return long.Parse(value);
	}
	
	public int getValueOfInt(){
		return int.Parse(value);
	}

	public GameObject getValueOfGameObject(){
		return objectValue;
	}
	
	public void setValue(bool _value){
		value=_value+"";
	}
	
	public void setValue(int _value){
		value=_value+"";
	}

}

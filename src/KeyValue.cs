/*
 * Holds a string key with either a string value or a GameObject. Numbers and bools are stored as
 * their text and parsed back on read, so each typed getter throws when the stored text does not
 * parse as that type.
 */
using System;
using UnityEngine;

public class KeyValue:ABS_SystemItemData
{
    public String key;
	public String value;
	private GameObject objectValue;//可以保存对象

	public KeyValue(){
		
	}
	public KeyValue(int _key,int _value){
		key=_key+"";
		value=_value+"";
	}
	public KeyValue(int _key,String _value){
		key=_key+"";
		value=_value;
	}
	public KeyValue(long _key,long _value){
		key=_key+"";
		value=_value+"";
	}
	public KeyValue(long _key,int _value){
		key=_key+"";
		value=_value+"";
	}
	/// <summary>
	/// A bool is stored as "True" or "False": new KeyValue(3, true) gives key "3", value "True" and
	/// message "3:True".
	/// </summary>
	public KeyValue(int _key,bool _value){
		key=_key+"";
		setValue(_value);
	}
	
	public KeyValue(String _key,String _value){
		key=_key;
		value=_value;
	}
	public KeyValue(String _key,GameObject _value){
		key=_key;
		objectValue=_value;
	}

	public String getKey(){
		return key;
	}

	public void addValueOfInt(){
		if(value==null){
			value="1";
		}else{
			// Parses the current value and stores it plus one, so "4" becomes "5"; a value that is
			// not an integer makes int.Parse throw.
			setValue(1+getValueOfInt());
		}
	}

	public String getMessage(){
		return key+":"+value;
	}

	public String getValue(){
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

	public float getValueOfFloat(){
		// float.Parse follows the current culture, so the decimal separator in the text must match
		// that culture.
		return float.Parse(value);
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

/*
 * Adds every item to both a vector and a map, so the same items can be found by string key through
 * the map or by position through the vector. size comes from the vector alone.
 */
using System;
public class DefaultSystemOfMapVector:ABS_SystemOfGroup
{
	DefaultSystemOfVector list=new DefaultSystemOfVector();
	DefaultSystemOfMap map=new DefaultSystemOfMap();
	public DefaultSystemOfMapVector(){
		
	}
	public void putData(ABS_SystemItemData data){
		//添加到两种表中
		list.putData(data);
		map.putData(data);
	}

	public ABS_SystemItemData getSystemItemDataOfKey(String key){
		return map.getSystemItemDataOfKey(key);
	}

	public ABS_SystemItemData getSystemItemDataOfIndex(int index){
		return list.getSystemItemDataOfIndex(index);
	}

	public KeyValue getKeyValueOfKey(String key){
		return (KeyValue) getSystemItemDataOfKey(key);
	}

	/// <summary>
	/// The int key becomes its decimal string, so 7 becomes "7"; if the item found is not a
	/// KeyValue, the explicit cast throws.
	/// </summary>
	public KeyValue getKeyValueOfKey(int key){
		return (KeyValue) getSystemItemDataOfKey(key+"");
	}

	public KeyValue getKeyValueOfIndex(int index){
		return (KeyValue) getSystemItemDataOfIndex(index);
	}

	public int size(){
		return list.size();
	}

}

/*
 * Concrete string-keyed vector that drops null items before storing them and wraps the inherited
 * lookups by key and by index. int keys are turned into decimal strings, so 42 becomes "42".
 */
using System;

public class DefaultSystemOfVector:ABS_SystemOfVector
{
    public DefaultSystemOfVector(){
		
	}
	public override void putData(ABS_SystemItemData data){
		if(data!=null){
			abs_putData(data);
		}
	}

	public ABS_SystemItemData getSystemItemDataOfKey(String key){
		return getItemOfKey(key);
	}

	public ABS_SystemItemData getSystemItemDataOfKey(int key){
		return getItemOfKey(key+"");
	}

	public ABS_SystemItemData getSystemItemDataOfIndex(int index){
		return getItemOfIndex(index);
	}

	public KeyValue getKeyValueOfKey(String key){
		return (KeyValue) getItemOfKey(key);
	}

	public KeyValue getKeyValueOfKey(int key){
		// The explicit cast throws InvalidCastException when the item found is not a KeyValue; a
		// missing item gives null.
		return (KeyValue) getItemOfKey(key+"");
	}

	public KeyValue getKeyValueOfIndex(int index){
		return (KeyValue) getItemOfIndex(index);
	}
}

/*
 * A vector that is also an item, so it can be nested inside another system; its key is fixed when
 * it is built, and its message is the base message of its contents.
 */
using System;

public class DefaultSystemOfVectorItem:DefaultSystemOfVector,ABS_SystemItemData
{
    private String key;
	public DefaultSystemOfVectorItem(String _key){
		key=_key;
	}
	public String getKey(){
		return key;
	}
	public String getMessage(){
		return getBaseMessage();
	}
}

/*
 * Concrete long-keyed map: a put replaces any item with the same key, and a lookup by an absent
 * key returns null.
 */
using UnityEngine;
public class DefaultSystemOfMapOfLong:ABS_SystemOfMapOfLong
{
    public DefaultSystemOfMapOfLong()
    {

	}

	public override void putData(ABS_SystemItemDataOfLong data){
		abs_putData(data);
	}
	
	public ABS_SystemItemDataOfLong getSystemItemDataOfKey(long key){
		return getItemOfKey(key);
	}
}

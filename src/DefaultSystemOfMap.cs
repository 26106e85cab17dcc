/*
 * A concrete map-based system: putData stores items by key, replacing any item with the same key,
 * and items can be read back as KeyValue.
 */
using UnityEngine;




public class DefaultSystemOfMap : ABS_SystemOfMap{

    public DefaultSystemOfMap()
        : base()
    {

    }

    public override void putData(ABS_SystemItemData data)
    {
        abs_putData(data);
    }

    public ABS_SystemItemData getSystemItemDataOfKey(string key)
    {
        return getItemOfKey(key);
    }
    public KeyValue getKeyValueOfKey(string key)
    {
        // The cast throws InvalidCastException if the stored item is not a KeyValue. An absent key
        // returns null.
        return (KeyValue)getItemOfKey(key);
    }

    public KeyValue getKeyValueOfKey(int key)
    {
        return (KeyValue)getItemOfKey(key.ToString());
    }

    public void putData(string key , string value)
    {
        putData(new KeyValue(key, value));
    }
}

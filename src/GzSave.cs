/*
 * Static wrappers that store, read and delete strings in PlayerPrefs by key. Reads turn an empty
 * result into null.
 */
using UnityEngine;

public class GzSave : Singleton<GzSave>
{
    public static void SaveDataOfJson(string key,string json)
    {
        PlayerPrefs.SetString(key, json);
    }
    
    public static string LoadDataOfJson(string key)
    {
        string str = PlayerPrefs.GetString(key);
        if((str != null)&&(str.Length == 0))str = null;
        return str;
    }
    
    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }
}

using UnityEngine;

/// <summary>
/// One set of settings (GST_DEFAULT or GST_CUR), keyed by the FT_* field keys.
/// </summary>
public class GameSettingSystem : ABS_SystemOfVectorOfLongT<GameSettingData>, ABS_SystemItemDataOfLong
{
    public int systemKey;

    public GameSettingSystem(int systemKey)
    {
        this.systemKey = systemKey;
    }

    public long getKey()
    {
        return systemKey;
    }

    public string getMessage()
    {
        return getBaseMessage();
    }

    /// <summary>
    /// Reads the saved values, one getSaveString() entry a line, replacing the entries already set.
    /// </summary>
    public void LoadData()
    {
        string saved = PlayerPrefs.GetString(GameSettingConstant.PLAYER_PREFS_CUR_DATA);
        string[] entries = saved.Split('\n');
        for (int i = 0; i < entries.Length; i++)
        {
            if (entries[i].Length == 0)
            {
                continue;
            }
            GameSettingData gsd = GameSettingData.parseSaveString(entries[i]);
            if (gsd != null)
            {
                removeOfKey(gsd.data_key);
                putData(gsd);
            }
        }
    }
}

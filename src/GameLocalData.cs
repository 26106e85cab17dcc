/// <summary>
/// 本地数据: kept on the device only, saved under js_local_data by GameVarData.SaveAll.
/// </summary>
public class GameLocalData : GzJsonItem
{
    static GameLocalData instance;

    public static GameLocalData Instance()
    {
        if (instance == null)
        {
            instance = new GameLocalData();
        }
        return instance;
    }

    public static void setInstance(GameLocalData data)
    {
        instance = data;
    }

    //剩余加速时间 秒
    public int accelerateTime;

    // Takes what was saved under js_local_data; with nothing saved the defaults stay.
    public GameLocalData()
    {
        string json = GzSave.LoadDataOfJson(GameConstant.js_local_data);
        if (json != null)
        {
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(json);
            if (data.ContainsKey("accelerateTime"))
            {
                accelerateTime = (int)data["accelerateTime"];
            }
        }
    }

    public void setAccelerateTime(int time)
    {
        accelerateTime = time;
    }

    public void saveData(bool isLog)
    {
        string json = encode();
        if (isLog)
        {
            UnityEngine.Debug.Log("保存本地数据" + json);
        }
        GzSave.SaveDataOfJson(GameConstant.js_local_data, json);
    }
}

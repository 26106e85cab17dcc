using UnityEngine;

public class GameConfigItem : KeyValue
{
    /// <summary>
    /// 配置id
    /// </summary>
    public int config_id;

    /// <summary>
    /// 关联的数据表对象
    /// </summary>
    public string read;
}

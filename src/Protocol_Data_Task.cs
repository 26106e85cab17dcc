/// <summary>
/// One task's id, type, progress and status; encode turns it into JSON with LitJson.
/// </summary>
public class Protocol_Data_Task{
    public int questId;//任务ID
    public int process;//进度
	public int questType;//类型：1:每日任务,2:成就
    public int status;//状态：0未完成,1已完成,2已领取

    public string encode()
    {
        return LitJson.JsonMapper.ToJson(this);
    }
}

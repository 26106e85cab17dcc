using System.Collections.Generic;

/// <summary>
/// 总事件管理器: every GzEventSystem mirrors its items here; one code may have several listeners.
/// </summary>
public class GzEventManager : ABS_SystemOfVectorOfLongT<GzEventItem>
{
    static GzEventManager instance;

    public static GzEventManager Instance()
    {
        if (instance == null)
        {
            instance = new GzEventManager();
        }
        return instance;
    }

    //触发事件
    public void triggerEvent(int key, GzEventParam param = null)
    {
        // A copy, because listeners add or remove listeners while the event runs.
        List<GzEventItem> items = new List<GzEventItem>(datas);
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].event_type == key)
            {
                items[i].triggerEvent(param);
            }
        }
    }

    //触发日常任务事件
    public void triggerTaskEvent(int taskType)
    {
        triggerTaskEvent(GzEventParam.GetTaskParam(taskType));
    }

    public void triggerTaskEvent(GzEventParam param)
    {
        triggerEvent(GzEventConstant.E_TASK, param);
    }
}

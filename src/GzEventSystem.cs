using UnityEngine;

/// <summary>
/// Holds the events registered by one owner and mirrors each of them into GzEventManager, so
/// onDestroy can unregister exactly what this system added.
/// </summary>
public class GzEventSystem : ABS_SystemOfVectorOfLongT<GzEventItem> {


    //添加界面
    public void addEvent(int key, GzEventInterface interfaceItem)
    {
        // Each call creates a new item, even when the same code is added again.
        GzEventItem item = new GzEventItem(key);
        item.interfaceItem = interfaceItem;
        //将当前事件项储存到界面事件管理种
        putData(item);
        //将当前事件项储存个总管理器
        GzEventManager.Instance().putData(item);
    }

    /// <summary>
    /// 销毁当前系统
    /// </summary>
    public void onDestroy()
    {
        // Only this system's own items are removed from the manager, so other owners' entries
        // under the same event code stay.
        for (int i = 0; i < size(); i++)
        {
            //管理器删除
            GzEventManager.Instance().remove(getItemOfIndex(i));
        }
        //移除所有
        clear();
    }
}

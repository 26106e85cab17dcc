/*
 * Keeps a system's items in a list that allows repeated keys. Orderable items are inserted by
 * their index, so they stay sorted among themselves as the list grows. Items are found by
 * position, by getKey text, or by an int key turned into text, and removal by key takes the first
 * match. startIndex shifts only getItemOfIndex, so positions given to removeOfIndexLogic stay
 * zero-based. getAllData hands out the backing list itself, and getBaseMessage lists items from
 * the ordered view, or from the full list when not every item is orderable.
 */
using System;
using System.Collections.Generic;

public abstract class ABS_SystemOfVector : ABS_SystemOfGroup
{
    /// <summary>
    /// 数据组 分为动态组 可以动态添加的 和 缓冲组 游戏前加载好的 每次数据交替 调用clear方法
    /// </summary>
    private List<ABS_SystemItemData> datas = new List<ABS_SystemItemData>();

    /// <summary>
    /// 系统名称
    /// </summary>
    protected string systemName;
    /// <summary>
    /// 开始下标
    /// </summary>
    private int startIndex = 0;

    public ABS_SystemOfVector()
        : base()
    {

    }

    /// <summary>
    /// startIndex lets callers use positions that begin at another number; with 1, the first item
    /// is fetched as index 1.
    /// </summary>
    public ABS_SystemOfVector(int _startIndex)
        : base()
    {
        startIndex = _startIndex;
    }

    /// <summary>
    /// 系统名称
    /// </summary>
    public string SystemName
    {
        get { return systemName; }
        set { systemName = value; }
    }

    /// <summary>
    /// 添加目标
    /// </summary>
    protected void abs_putData(ABS_SystemItemData data)
    {
        // A null item is logged and dropped, and the list is left unchanged.
        if (data == null)
        {
            UnityEngine.Debug.LogError("添加目标时,目标为空,退出");
            return;
        }

        // Orderable items go before the first orderable item with a larger index, so equal indexes
        // keep their insertion order; plain items are passed over.
        if (data is ABS_OrderByItem)
        {
            bool isDataAdd = false;
            // Example: orderable indexes 1 and 3 plus a plain item P are stored as [1, P, 3].
            // Adding index 2 stops at 3 and gives [1, P, 2, 3]. Adding 5 finds no larger index and
            // is appended.
            for (int i = 0; i < datas.Count; i++)
            {
                if (datas[i] is ABS_OrderByItem && ((ABS_OrderByItem)datas[i]).getIndex() > ((ABS_OrderByItem)data).getIndex())
                {
                    datas.Insert(i, data);
                    isDataAdd = true;
                    break;
                }
            }
            if (!isDataAdd)
            {
                datas.Add(data);
            }
        }
        else
        {
            // Plain items always go to the end, whatever orderable items are present.
            datas.Add(data);
        }
    }

    /// <summary>
    /// 删除某一项的 数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public virtual ABS_SystemItemData removeOfIndex(int index)
    {
        return removeOfIndexLogic(index);
    }

    /// <summary>
    /// 删除某一项的 数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected ABS_SystemItemData removeOfIndexLogic(int index)
    {
        ABS_SystemItemData data = null;
        // An out-of-range index, including any negative one, removes nothing and returns null.
        // This check is zero-based and ignores startIndex.
        if (datas.Count > index && index >= 0)
        {
            data = datas[index];
            datas.RemoveAt(index);
        }

        return data;
    }

    /// <summary>
    /// 删除某个项
    /// </summary>
    /// <param name="item"></param>
    public virtual void remove(ABS_SystemItemData item)
    {
        // List.Remove drops only the first element equal to item and does nothing if item is
        // absent.
        datas.Remove(item);
    }

    /// <summary>
    /// 删除某个键的 数据
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public virtual ABS_SystemItemData removeOfKey(String key)
    {
        return removeOfKeyLogic(key);
    }

    public virtual ABS_SystemItemData removeOfKey(int key)
    {
        // The int is turned into its decimal text, so 5 removes the first item keyed "5".
        return removeOfKey(key.ToString());
    }

    /// <summary>
    /// 删除某个键的 数据
    /// </summary>
    protected ABS_SystemItemData removeOfKeyLogic(String key)
    {
        ABS_SystemItemData data = getItemOfKey(key);
        // With duplicate keys the first match is both returned and removed.
        for (int i = 0; i < datas.Count; i++)
        {
            if (String.Equals(datas[i].getKey(), key))
            {
                datas.RemoveAt(i);
                break;
            }
        }
        return data;
    }

    /// <summary>
    /// 获取某一项的 数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected ABS_SystemItemData getItemOfIndex(int index)
    {
        // Valid indexes run from startIndex to startIndex + Count - 1. For example, with
        // startIndex 1 and 3 items, indexes 1 to 3 read positions 0 to 2, and any other index
        // gives null.
        if (index >= startIndex && index < (datas.Count + startIndex))
        {
            return datas[index - startIndex];
        }
        return null;
    }

    /// <summary>
    /// 获取某个键的 数据
    /// </summary>
    protected ABS_SystemItemData getItemOfKey(int key)
    {
        return getItemOfKey(key.ToString());
    }

    /// <summary>
    /// 获取某个键的 数据
    /// </summary>
    protected ABS_SystemItemData getItemOfKey(String key)
    {
        for (int i = 0; i < datas.Count; i++)
        {
            ABS_SystemItemData temp = datas[i];
            string _key = temp.getKey();
            // A null key is logged and the item passed over.
            if (_key == null)
            {
                UnityEngine.Debug.LogError(temp.getMessage() + ":key = null");
                continue;
            }
            // Matching is ordinal text equality, and the first match in list order wins.
            if (_key.Equals(key))
            {
                return datas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 通过键 获取集合
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    protected List<ABS_SystemItemData> getItemsOfKey(string key)
    {
        // Unlike getItemOfKey, every match is collected, and a null key matches the items whose
        // key is null.
        List<ABS_SystemItemData> lstResult = new List<ABS_SystemItemData>();
        for (int i = 0; i < datas.Count; i++)
        {
            ABS_SystemItemData temp = datas[i];
            string _key = temp.getKey();
            if (String.Equals(_key, key))
            {
                lstResult.Add(datas[i]);
            }
        }
        return lstResult;
    }

    /// <summary>
    /// 判断是否已经包含某个项
    /// </summary>
    public bool isContain(ABS_SystemItemData item)
    {
        for (int i = 0; i < datas.Count; i++)
        {
            ABS_SystemItemData temp = datas[i];
            string _key = temp.getKey();
            // Only keys are compared, so a different item with the same key counts as contained.
            // item must not be null, because its getKey is called.
            if (String.Equals(_key, item.getKey()))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 清空当前系统同类型的所有数据
    /// </summary>
    public override void clear()
    {
        datas.Clear();
    }

    /// <summary>
    /// 确保不为空
    /// </summary>
    /// <returns></returns>
    public override List<ABS_SystemItemData> getAllData()
    {
        // Returns the backing list itself, so callers that add to or remove from it change this
        // system directly.
        return datas;
    }

    public List<ABS_SystemItemData> getAllDataOfOrderBy()
    {
        List<ABS_OrderByItem> lst = getOrderByList();
        List<ABS_SystemItemData> lstResult = new List<ABS_SystemItemData>();
        List<ABS_OrderByItem> lstOrderBy = new List<ABS_OrderByItem>();
        // With at least one orderable item, only those items come back, as orderByOfNewData
        // returns them. With none, the backing list itself is returned.
        if (lst.Count > 0)
        {
            lstOrderBy = OrderByFunction.orderByOfNewData(lst);
            lst.Clear();
            for (int i = 0; i < lstOrderBy.Count; i++)
            {
                lstResult.Add((ABS_SystemItemData)lstOrderBy[i]);
            }
        }
        else
        {
            return getAllData();
        }

        return lstResult;

    }

    private List<ABS_OrderByItem> getOrderByList()
    {
        List<ABS_OrderByItem> lstResult = new List<ABS_OrderByItem>();
        List<ABS_SystemItemData> lst = getAllData();
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i] is ABS_OrderByItem)
            {
                lstResult.Add((ABS_OrderByItem)lst[i]);
            }
        }

        return lstResult;
    }


    /// <summary>
    /// 获取当前的大小
    /// </summary>
    /// <returns></returns>
    public virtual int size()
    {
        return datas.Count;
    }
    public virtual string getBaseMessage()
    {
        return getBaseMessage(null);
    }

    public virtual string getBaseMessage(String space)
    {
        StringBuffer stbResult = StringBuffer.getStringBufferOfGetMessage();
        stbResult.setSpace(space);
        stbResult.append("显示" + systemName + "信息");

        List<ABS_SystemItemData> lst = getAllDataOfOrderBy();
        // A shorter ordered list means some items are not orderable, so the full list is used
        // instead; for example, 4 items with 1 orderable give 1 != 4.
        if (lst.Count != size())
        {
            lst = getAllData();
        }

        int countOfItem = lst.Count;
        stbResult.append("共" + countOfItem + "个项");

        for (int i = 0; i < countOfItem; i++)
        {
            // Numbering starts at 0 whatever startIndex is.
            stbResult.append(space + "第" + i + "项的信息是" + lst[i].getMessage());
        }

        return stbResult.getMessage();
    }

    public abstract void putData(ABS_SystemItemData data);
}

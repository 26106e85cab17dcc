/*
 * Keeps a system's items in a dictionary keyed by each item's getKey, so a key holds at most one
 * item and a later put replaces the earlier one. Subclasses add items through abs_putData, behind
 * the abstract putData. Lookups by int or long convert the number to its decimal text first.
 * getBaseMessage builds a debug listing from the ordered items and falls back to dictionary order
 * when not every item is orderable.
 */
using System;
using System.Collections.Generic;



public abstract class ABS_SystemOfMap : ABS_SystemOfGroup
{
    /// <summary>
    /// 间隔符
    /// </summary>
    public static readonly string SPACE_OF_BATTLE_ROLE_EVENT = "\t\t";


    /// <summary>
    /// 系统名称
    /// </summary>
    private string systemName = "系统";

	/// <summary>
	/// 数据组 分为动态组 可以动态添加的 和 缓冲组 游戏前加载好的 每次数据交替 调用clear方法
	/// </summary>
    public Dictionary<string, ABS_SystemItemData> datas = new Dictionary<string, ABS_SystemItemData>();



    public ABS_SystemOfMap()
        : base()
    {

    }

    public ABS_SystemOfMap(string name)
        : base()
    {
		systemName = name;
    }

    /// <summary>
    /// 添加目标
    /// </summary>
    protected void abs_putData(ABS_SystemItemData data)
    {
        // A null item is ignored. Any existing item with the same key is removed first, so Add
        // cannot throw on a duplicate key.
        if (data != null)
        {
            datas.Remove(data.getKey());
            datas.Add(data.getKey(), data);
        }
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

    /// <summary>
    /// 删除某个键的 数据
    /// </summary>
    protected ABS_SystemItemData removeOfKeyLogic(String key)
    {
        // The item is fetched before removal so it can be returned, or null when the key is
        // absent.
        ABS_SystemItemData data = getItemOfKey(key);
		datas.Remove(key);
        return data;
    }

    /// <summary>
    /// 获取某个键的 数据
    /// </summary>
    protected ABS_SystemItemData getItemOfKey(string key)
    {
        // Returns null for an absent key. A null key makes ContainsKey throw
        // ArgumentNullException.
        if (datas.ContainsKey(key))
        {
            return datas[key];
        }
        return null;
    }

    /// <summary>
    /// 获取某个键的 数据
    /// </summary>
    protected ABS_SystemItemData getItemOfKey(int key)
    {
		// An int key matches only an item whose string key is its decimal text; for example, 7
		// looks up "7".
		return getItemOfKey(key.ToString());
    }

    /// <summary>
    /// 获取某个键的 数据
    /// </summary>
    protected ABS_SystemItemData getItemOfKey(long key)
    {
        return getItemOfKey(key.ToString());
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
        // The values are copied into a new list, in dictionary enumeration order, so adding to or
        // removing from the result leaves the dictionary unchanged.
        List<ABS_SystemItemData> lstResult = new List<ABS_SystemItemData>();
        foreach (ABS_SystemItemData temp in datas.Values)
        {
            lstResult.Add(temp);
        }

        return lstResult;
    }

    public List<ABS_SystemItemData> getAllDataOfOrderBy()
    {
        List<ABS_OrderByItem> lst = getOrderByList();
        List<ABS_SystemItemData> lstResult = new List<ABS_SystemItemData> ();
        List<ABS_OrderByItem> lstOrderBy = new List<ABS_OrderByItem>();
        // When at least one item is orderable, only the orderable items come back, in the order
        // orderByOfNewData returns, and the others are dropped. With none, every item comes back
        // unordered. For example, three items with two orderable give a list of two.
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
            // Items that are not ABS_OrderByItem are skipped here.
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
    public int size()
    {
        return datas.Count;
    }
    public string getBaseMessage()
    {
        return getBaseMessage(null);
    }

    public string getBaseMessage(String space)
    {
        StringBuffer stbResult = StringBuffer.getStringBufferOfGetMessage();
        stbResult.setSpace(space);
        stbResult.append("显示" + systemName + "信息");

        List<ABS_SystemItemData> lst = getAllDataOfOrderBy();
        // If some items are not orderable, the ordered list is shorter than size() and the full
        // unordered list is used. For example, 3 items with 2 orderable give 2 != 3, so all 3 are
        // listed.
        if (lst.Count != size())
        {
            lst = getAllData();
        }

        int countOfItem = lst.Count;
        stbResult.append("共" + countOfItem + "个项");

        for (int i = 0; i < countOfItem; i++)
        {
            // Items are numbered from 0 and each line is prefixed with space. A null space adds
            // nothing when concatenated.
            stbResult.append(space + "第" + i + "项的信息是" + lst[i].getMessage());
        }

        return stbResult.getMessage();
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
    /// 检查是否已经包含这个键
    /// </summary>
    public bool isContainsKey(String key)
    {
        return datas.ContainsKey(key);
    }

    public abstract void putData(ABS_SystemItemData data);


}

/*
 * Stores long-keyed items in a dictionary, one item per key taken from the item's getKey.
 * Subclasses decide how putData stores an item, usually through abs_putData. Reads return new
 * lists, and when items implement ABS_OrderByItem they can be listed sorted by index through
 * OrderByFunction. getBaseMessage builds a text dump from that sorted list, or from the unsorted
 * list when not every item can be sorted.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Abs system of map of long.
/// 系统.包含了它的基本操作
/// </summary>
public abstract class ABS_SystemOfMapOfLong:ABS_SystemOfGroupOfLong
{
    private String systemName="系统";//系统的命名,用于显示信息
	/// <summary>
	/// Keyed by each item's getKey, so a key holds at most one item.
	/// </summary>
	private Dictionary<long ,ABS_SystemItemDataOfLong> datas=new Dictionary<long, ABS_SystemItemDataOfLong>();
	public abstract void putData(ABS_SystemItemDataOfLong data);
	public ABS_SystemOfMapOfLong(){
		
	}

    public ABS_SystemOfMapOfLong(String name){
		systemName=name;
	}

	protected void abs_putData(ABS_SystemItemDataOfLong data){
		if(data!=null){
            // Removing first lets a second put with the same key replace the earlier item instead
            // of making Dictionary.Add throw; null data is ignored.
            datas.Remove(data.getKey());
            datas.Add(data.getKey(), data);
		}
	}
	/// <summary>
	/// Removes the of key.
	/// 删除指定标识的对象
	/// </summary>
	/// <returns>The of key.</returns>
	/// <param name="key">Key.</param>
    public virtual ABS_SystemItemDataOfLong removeOfKey(long key){
		return removeOfKeyLogic(key);
	}

    /// <summary>
    /// Returns the removed item, or null when the key was absent, in which case the map is left
    /// unchanged.
    /// </summary>
    protected ABS_SystemItemDataOfLong removeOfKeyLogic(long key){
        ABS_SystemItemDataOfLong data=getItemOfKey(key);
        datas.Remove(key);
        return data;
	}
	/// <summary>
	/// Gets the item of key.
	/// 按对象的key获取对象
	/// </summary>
	/// <returns>The item of key.</returns>
	/// <param name="key">Key.</param>
	protected ABS_SystemItemDataOfLong getItemOfKey(long key){
		if(datas.ContainsKey(key)){
			return datas[key];
		}else{
			return null;
		}
	}

	public override void clear(){
		datas.Clear();
	}

	/// <summary>
	/// Builds a new list on every call, in the dictionary's enumeration order, so callers can
	/// change it without touching the map.
	/// </summary>
	public override List<ABS_SystemItemDataOfLong> getAllData(){
        List<ABS_SystemItemDataOfLong> lst=new List<ABS_SystemItemDataOfLong>();
        foreach (ABS_SystemItemDataOfLong item in datas.Values) {
			lst.Add(item);
		}
		return lst;
	}
	/// <summary>
	/// 获取排序后的数据集合
	/// </summary>
	/// <returns>The all data of order by.</returns>
    public List<ABS_SystemItemDataOfLong> getAllDataOfOrderBy(){
		List<ABS_OrderByItem> orderList=getOrderByList();
        List<ABS_SystemItemDataOfLong> lst=new List<ABS_SystemItemDataOfLong>();
		List<ABS_OrderByItem> newOrderList=new List<ABS_OrderByItem>();
		// Only items implementing ABS_OrderByItem are sorted, ascending by getIndex; when none do,
		// the unsorted getAllData result is returned.
		if(orderList.Count>0){
            newOrderList=OrderByFunction.orderByOfNewData(orderList);
			orderList.Clear();
            for (int i = 0; i < newOrderList.Count; i++) {
                lst.Add((ABS_SystemItemDataOfLong)newOrderList[i]);
			}	
		}else{
			return getAllData();
		}
		return lst;
	}
    /// <summary>
    /// Gets the order by list.
    /// 将可排序的对象放到list中
    /// </summary>
    /// <returns>The order by list.</returns>
    private List<ABS_OrderByItem> getOrderByList(){
		List<ABS_OrderByItem> lst=new List<ABS_OrderByItem>();
		List<ABS_SystemItemDataOfLong> dataList=getAllData();
		for (int i = 0; i < dataList.Count; i++) {
			if(dataList[i] is ABS_OrderByItem){
				lst.Add((ABS_OrderByItem)dataList[i]);
			}
		}
		return lst;
	}

	/// <summary>
	/// 取对象的数量
	/// </summary>
	public int size(){
		return datas.Count;
	}

	public string getBaseMessage(){
        return getBaseMessage(null);
	}

	public string getBaseMessage(string space){
		StringBuffer sbf=StringBuffer.getStringBufferOfGetMessage();
		sbf.setSpace(space);
		sbf.append("显示"+systemName+"信息");
        List<ABS_SystemItemDataOfLong> lst=getAllDataOfOrderBy();
		// A partly orderable map sorts to a shorter list, so the full unsorted list is shown
		// instead: 3 items with 2 orderable gives 2 != 3, and all 3 are listed.
		if(lst.Count!=this.size()){
			lst=getAllData();
		}
		int size=lst.Count;
		sbf.append("共"+size+"个项");
		for (int i = 0; i < size; i++) {
            // Positions count from 0 and each line is prefixed with space; a null space adds
            // nothing to the string.
            sbf.append(space+"第"+i+"项的信息是"+lst[i].getMessage());
		}
		return sbf.getMessage();
	}

    public String SystemName
    {
        get
        {
            return systemName;
        }
        set
        {
            systemName = value;
        }
    }

    public bool isContainsKey(long key) {
        return datas.ContainsKey(key);
    }

    public readonly static String SPACE_OF_BATTLE_ROLE_EVENT="\t\t";

}

using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// A list-backed group that keeps insertion order and allows duplicate keys; key lookups scan the
/// list in order.
/// </summary>
public abstract class ABS_SystemOfVectorOfLong:ABS_SystemOfGroupOfLong
{
    public List<ABS_SystemItemDataOfLong> datas=new List<ABS_SystemItemDataOfLong>();
	/// <summary>
	/// The public index that maps to list slot 0, applied only by getItemOfIndex; the removal
	/// methods use raw list positions.
	/// </summary>
	private int startIndex=0;
	protected String systemName=null;
	public ABS_SystemOfVectorOfLong(){
		
	}

	public ABS_SystemOfVectorOfLong(int _startIndex){
		startIndex=_startIndex;
	}

    /// <summary>
    /// This always reports true, even when a null item is rejected.
    /// </summary>
    public virtual Boolean putData(ABS_SystemItemDataOfLong data){
		abs_putData(data);
		return true;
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

	protected void abs_putData(ABS_SystemItemDataOfLong data){
		if(data!=null){
            // Sortable items go before the first item with a higher index, so items with equal
            // indices keep their insertion order: with indices [1, 3], a new 2 lands in the middle
            // and a new 3 lands at the end.
            if (data is ABS_OrderByItem)
            {
                bool find = false;
                for (int i = 0; i < datas.Count; i++)
                {
                    // Plain items already in the list are passed over.
                    if (datas[i] is ABS_OrderByItem && ((ABS_OrderByItem)datas[i]).getIndex() > ((ABS_OrderByItem)data).getIndex()) {
                        datas.Insert(i, data);
                        find = true;
                        break;
                    }
                }
                if (!find) {
                    datas.Add(data);
                }
            }
            else {
                // Plain items are always appended, with no sorting.
                datas.Add(data);
            }
		}else {
            Debug.LogError("添加目标时,目标为空,退出");
        }
	}
	/// <summary>
	/// Removes the index of.
	/// 根据索引位置删除
	/// </summary>
	/// <param name="index">Index.</param>
    public virtual ABS_SystemItemDataOfLong removeOfIndex(int index){
		return removeOfIndexLogic(index);
	}
	/// <summary>
	/// Removes the index of logic.
	/// 根据对象的索引删除
	/// </summary>
	/// <param name="index">Index.</param>
    protected ABS_SystemItemDataOfLong removeOfIndexLogic(int index){
        ABS_SystemItemDataOfLong item=null; 
		// An index out of range returns null instead of throwing.
		if(datas.Count>index && index >=0){
			item=datas[index];
			datas.RemoveAt(index);
		}
		return item;
	}
    /// <summary>
    /// 删除指定对象
    /// </summary>
    /// <param name="item">删除指定对象</param>
    public virtual void remove(ABS_SystemItemDataOfLong item)
    {
        datas.Remove(item);
    }

	/// <summary>
	/// Removes the of key.
	/// 根据关键字删除
	/// </summary>
	/// <returns>The of key.</returns>
	/// <param name="key">Key.</param>
    public virtual ABS_SystemItemDataOfLong removeOfKey(long key)
    {
		return removeOfKeyLogic(key);
	}

	/// <summary>
	/// Removes the of key logic.
	/// 根据关键字删除
	/// </summary>
	/// <returns>The of key logic.</returns>
	/// <param name="key">Key.</param>
    protected ABS_SystemItemDataOfLong removeOfKeyLogic(long key){
        // With duplicate keys, the first match is both returned and removed.
        ABS_SystemItemDataOfLong item=getItemOfKey(key);
        for (int i = 0; i < datas.Count; i++) {
            if (datas[i].getKey() == key)
            {
				datas.RemoveAt(i);
			
				break;
			}
		}
		return item;
	}

	/// <summary>
	/// Gets the item of index.
	/// 获取指定索引的对象
	/// </summary>
	/// <returns>The item of index.</returns>
	/// <param name="index">Index.</param>
    protected ABS_SystemItemDataOfLong getItemOfIndex(int index){
        // The index is shifted by startIndex, so with startIndex 1 and three items, valid indices
        // are 1 to 3.
        if (index >= startIndex && index < (datas.Count + startIndex)) {
			return (datas [index - startIndex]);
		}
		return null;
	}

	/// <summary>
	/// Gets the item of key.
	/// 根据key获取对象
	/// </summary>
	/// <returns>The item of key.</returns>
	/// <param name="key">Key.</param>
    protected ABS_SystemItemDataOfLong getItemOfKey(long key){
        for (int i = 0; i < datas.Count; i++)
        {
            long temp;
            ABS_SystemItemDataOfLong dataItem = datas[i];
            temp = dataItem.getKey();
            if (temp == key)
            {
				return datas[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Gets the items of key.
	/// 获取所有有关key的对象,每次都会返回新对象
	/// </summary>
	/// <returns>The items of key.</returns>
	/// <param name="key">Key.</param>
    protected List<ABS_SystemItemDataOfLong> getItemsOfKey(long key){
        // Returns every match in list order, or an empty list when none match.
        List<ABS_SystemItemDataOfLong> lst=new List<ABS_SystemItemDataOfLong>();
        for (int i = 0; i < datas.Count; i++)
        {
            long temp;
            ABS_SystemItemDataOfLong dataItem = datas[i];
            temp = dataItem.getKey();
            if (temp == key)
            {
				lst.Add(datas[i]);
			}
		}
		return lst;
	}

    /// <summary>
    /// 判断是否有指定key的对象
    /// </summary>
    /// <returns><c>true</c>, if item of key was hased, <c>false</c> otherwise.</returns>
    /// <param name="key">Key.</param>
	public bool hasItemOfKey(long key){
		return (getItemOfKey(key) != null);
	}

    /// <summary>
    /// 是否相等
    /// </summary>
    /// <returns><c>true</c>, if contain was ised, <c>false</c> otherwise.</returns>
    /// <param name="item">Item.</param>
    public bool isContain(ABS_SystemItemDataOfLong item){
        for (int i = 0; i < datas.Count; i++)
        {
            long temp;
            ABS_SystemItemDataOfLong dataItem = datas[i];
            temp = dataItem.getKey();
            if (temp == item.getKey())
            {
				return true;
			}
		}
		return false;
	}

	public override void clear(){
		datas.Clear();
	}

    /// <summary>
    /// Returns the live backing list, so changes made by the caller alter the collection.
    /// </summary>
    public override List<ABS_SystemItemDataOfLong> getAllData(){

        return datas;
	}
	
	/// <summary>
	/// 获取排序后的数据集合
	/// </summary>
	/// <returns>The all data of order by.</returns>
    public List<ABS_SystemItemDataOfLong> getAllDataOfOrderBy()
    {
		List<ABS_OrderByItem> orderList=getOrderByList();
        List<ABS_SystemItemDataOfLong> lst = new List<ABS_SystemItemDataOfLong>();
		List<ABS_OrderByItem> newOrderList=new List<ABS_OrderByItem>();
		// Even if the list is already sorted, it is re-sorted here; with no sortable items the
		// live list itself is returned.
		if(orderList.Count>0){
            newOrderList = OrderByFunction.orderByOfNewData(orderList);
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
        List<ABS_SystemItemDataOfLong> dataList = getAllData();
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
	public virtual int size(){
		return datas.Count;
	}
	/// <summary>
	/// 获取基本的信息
	/// </summary>
	/// <returns>The base message.</returns>
    public virtual String getBaseMessage(){
		return getBaseMessage(null);
	}
	/// <summary>
	/// 获取基本的信息
	/// </summary>
	/// <returns>The base message.</returns>
    public virtual String getBaseMessage(string space){
        StringBuffer sbf=StringBuffer.getStringBufferOfGetMessage();
		sbf.setSpace(space);
        sbf.append("显示" + getSystemName() + "信息");
        List<ABS_SystemItemDataOfLong> lst = getAllDataOfOrderBy();
		// A partly sortable list falls back to the unsorted full list, so every item is still
		// shown.
		if(lst.Count!=this.size()){
			lst=getAllData();
		}
		int size=lst.Count;
		sbf.append("共"+size+"个项");
		for (int i = 0; i < size; i++) {
            sbf.append(space+"第" + i + "项的信息是" + lst[i].getMessage());
        }
		return sbf.getMessage();
	}

	/// <summary>
	/// 取系统名称
	/// </summary>
	public virtual String getSystemName(){
		return SystemName;
	}

    /// <summary>
    /// Returns the last stored item, which for sortable items is the one with the highest index, or
    /// null when the list is empty.
    /// </summary>
    public ABS_SystemItemDataOfLong getLastItem() {
        if (datas.Count>0) {
            return datas[datas.Count-1];
        }
        return null;
    }

}

/*
 * Generic list of items that must be ABS_SystemItemDataOfLong at run time, kept in insertion
 * order. putData enforces that type, and the key lookups, removals and messages cast each element
 * to it. Orderable items can be read sorted ascending or descending by getIndex through
 * OrderByFunction. getBaseMessage dumps the sorted list, or the full list when only some items are
 * orderable.
 */
using System.Collections.Generic;
using System;
public abstract class ABS_SystemOfVectorOfLongT<T>:ABS_BaseSystemOfGroup
{
	public String SystemName=string.Empty;
	/// <summary>
	/// Public, and returned as is by getAllData, so callers of that method see the live storage and
	/// can change it.
	/// </summary>
	public List<T> datas=new List<T>();
	protected ABS_SystemOfVectorOfLongT(){
	}
	public virtual Boolean putData(T data){
		// Only values that are ABS_SystemItemDataOfLong are appended, at the end and with no key
		// check, so duplicate keys can coexist; anything else is rejected with false.
		if (data is ABS_SystemItemDataOfLong) {
			datas.Add(data);
			return true;
		}
		return false;
	}

	public T getItemOfKey(long key){
		for (int i = 0; i < datas.Count; i++) {
			// Each element is cast, which holds for items added through putData; the first match
			// in list order is returned, and default(T) when none matches.
			if (((ABS_SystemItemDataOfLong)datas[i]).getKey()==key) {
				return datas[i];
			}
		}
		return default(T);
	}

	public T getItemOfIndex(int index){
		// Indices are zero-based; an index out of range gives default(T) instead of throwing.
		if (index>=0 && index<datas.Count) {
			return datas[index];
		}
		return default(T);
	}

	public override void clear(){
		datas.Clear();
	}

	public int size(){
		return datas.Count;
	}

	public virtual T removeOfIndex(int index){
		return removeOfIndexLogic(index);
	}

	protected T removeOfIndexLogic(int index){
		T item=default(T);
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
        // Casts item to T and removes the first equal element; nothing changes if it is not
        // present.
        datas.Remove((T)item);
    }

	/// <summary>
	/// Removes the of key.
	/// 根据关键字删除
	/// </summary>
	/// <returns>The of key.</returns>
	/// <param name="key">Key.</param>
	public virtual T removeOfKey(long key)
	{
		return removeOfKeyLogic(key);
	}

	/// <summary>
	/// Removes the of key logic.
	/// 根据关键字删除
	/// </summary>
	/// <returns>The of key logic.</returns>
	/// <param name="key">Key.</param>
	protected T removeOfKeyLogic(long key){
		// With duplicate keys, the first match is both returned and removed.
		T item=getItemOfKey(key);
		for (int i = 0; i < datas.Count; i++) {
			if (((ABS_SystemItemDataOfLong)datas[i]).getKey() == key)
			{
				datas.RemoveAt(i);
				
				break;
			}
		}
		return item;
	}

    public virtual string getBaseMessage()
    {
		string message;
        message=getBaseMessage(null);
		return message;
	}
	
	/// <summary>
	/// 获取基本的信息
	/// </summary>
	/// <returns>The base message.</returns>
    public virtual String getBaseMessage(string space)
    {
        StringBuffer sbf = StringBuffer.getStringBufferOfGetMessage();
		sbf.setSpace(space);
        sbf.append("显示" + getSystemName() + "信息");
        List<T> lst =getAllDataOfOrderBy();
        // A partly orderable list sorts shorter than size, so the full list in insertion order is
        // shown instead.
        if (lst.Count != this.size())
        {
            lst = getAllData();
        }
        int size = lst.Count;
        sbf.append("共"+size+"个项");
        for (int i = 0; i < size; i++)
        {
            sbf.append(space + "第" + i + "项的信息是" + ((ABS_SystemItemDataOfLong)lst[i]).getMessage());
        }
		return sbf.getMessage();
	}

    public List<T> getAllDataOfOrderBy(){
		List<ABS_OrderByItem> orderList=getOrderByList();
        List<T> lst = new List<T>();
		List<ABS_OrderByItem> newOrderList=new List<ABS_OrderByItem>();
		if(orderList.Count>0){
			newOrderList=OrderByFunction.orderByOfNewData(orderList);
			orderList.Clear();
            for (int i = 0; i < newOrderList.Count; i++)
            {
                lst.Add((T)newOrderList[i]);
			}	
		}else{
			// With no orderable items, the live datas list itself is returned, not a copy.
			return getAllData();
		}
		return lst;
	}
    public List<T> getAllDataOfDescOrderBy() {
        List<T> orderedList = getAllDataOfOrderBy();
        List<T> lst=new List<T>();
        // Reversing also swaps items that have the same index: A(1), B(1), C(2) sorts to A, B, C
        // and comes out as C, B, A.
        for (int i = orderedList.Count-1; i >= 0; i--)
        {
            lst.Add(orderedList[i]);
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
		List<T> dataList=getAllData();
		for (int i = 0; i < dataList.Count; i++) {
			if(dataList[i] is ABS_OrderByItem){
				lst.Add((ABS_OrderByItem)dataList[i]);
			}
		}
		return lst;
	}

    public bool hasItemOfKey(long key)
    {
		return (getItemOfKey(key) != null);
	}

    public bool isContain(ABS_SystemItemDataOfLong item)
    {
        for (int i = 0; i < datas.Count; i++)
        {
            long temp;
            ABS_SystemItemDataOfLong dataItem =(ABS_SystemItemDataOfLong) datas[i];
            temp = dataItem.getKey();
            // Matches by key, not by reference, so a different object with the same key counts as
            // contained.
            if (temp == item.getKey())
            {
				return true;
			}
		}
		return false;
	}

    public virtual List<T> getAllData()
    {
		return datas;
	}

    public virtual String getSystemName()
    {
		return SystemName;
	}
}

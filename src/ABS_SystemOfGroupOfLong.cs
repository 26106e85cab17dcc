/*
 * Base for groups of long-keyed items that subclasses store in their own way. Both helpers here
 * call getAllData, which this base returns as null, so they rely on a subclass overriding it.
 * clearAllDataOfGroup clears nested groups, and getAllDataOfSubItem flattens nested groups into
 * plain items.
 */
using UnityEngine;
using System.Collections.Generic;

public class ABS_SystemOfGroupOfLong:ABS_BaseSystemOfGroup
{
    public ABS_SystemOfGroupOfLong(){
	}
	
	/// <summary>
	/// Clears all dataOfGroup.
    /// 清除所有group类的数据
	/// </summary>
	public void clearAllDataOfGroup(){
        // Only direct children that are themselves groups are cleared, through their clear
        // override; plain items stay, and this group's own items are not removed here.
        List<ABS_SystemItemDataOfLong> lst=getAllData();
		for (int i = 0; i < lst.Count; i++) {
			if(lst[i] is ABS_SystemOfGroupOfLong){
				((ABS_SystemOfGroupOfLong)lst[i]).clear();
			}
		}

	}
	/// <summary>
	/// 获取所有的数据对象
	/// </summary>
	/// <returns>The all data.</returns>
    public virtual List<ABS_SystemItemDataOfLong> getAllData(){
		return null;
	}

	public override void clear(){

	}
	/// <summary>
	/// 获取所有的数据对象,有分类的,将分类的数据全部列出来
	/// </summary>
	/// <returns>The all data of sub item.</returns>
    public List<ABS_SystemItemDataOfLong> getAllDataOfSubItem(){
        List<ABS_SystemItemDataOfLong> lst=new List<ABS_SystemItemDataOfLong>();
        List<ABS_SystemItemDataOfLong> allLst=getAllData();
        {
            List<ABS_SystemItemDataOfLong> tempLst;
            ABS_SystemItemDataOfLong temp;
            for (int i = 0; i < allLst.Count; i++) {
                temp=allLst[i];
                // Nested groups are expanded recursively and left out themselves: for item A plus
                // a subgroup holding B and C, the result is A, B, C.
                if(temp is ABS_SystemOfGroupOfLong){
                    tempLst=((ABS_SystemOfGroupOfLong)temp).getAllDataOfSubItem();
                    for (int j = 0; j < tempLst.Count; j++) {
                        lst.Add(tempLst[j]);
                    }
                }else{
                    lst.Add(temp);
                }
            }
        }

        return lst;
    }
}

using System.Collections.Generic;

/// <summary>
/// A stable insertion sort by getIndex that returns a new list and leaves the input unchanged.
/// </summary>
public class OrderByFunction
{
    /// <summary>
    /// 原排序系统的数据转为新排序方式
    /// </summary>
    /// <returns>The by of new data.</returns>
    /// <param name="lst">原排序系统的数据.</param>
    public static List<ABS_OrderByItem> orderByOfNewData(List<ABS_OrderByItem> lst)
    {
        List<ABS_OrderByItem> orderList = new List<ABS_OrderByItem>();
        {
            ABS_OrderByItem item;
            ABS_OrderByItem left;
            bool find = false;
            // Walking the input in order and inserting before strictly larger indices keeps equal
            // indices in input order: for A(1), B(1) the result is A, B.
            for (int i = 0; i < lst.Count; i++)
            {
                item = lst[i];
                find = false;
                for (int j = 0; j < orderList.Count; j++)
                {
                    left = orderList[j];
                    if (left.getIndex() > item.getIndex())
                    {
                        orderList.Insert(j, item);
                        find = true;
                        break;
                    }
                }
                if (!find)
                {
                    orderList.Add(item);
                }
            }
        }
        return orderList;
    }
}

/*
 * Begin-work payload holding only the work countdown value.
 */
using LitJson;
using UnityEngine;

/*
    开始工作
*/

public class Protocol_Data_BeginWork
{
    public int workCountdown;
}

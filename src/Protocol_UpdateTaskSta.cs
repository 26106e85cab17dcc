/*
 * Task-update reply holding only the base key, code and message.
 */
using LitJson;
using UnityEngine;


//更新单个任务
public class Protocol_UpdateTaskSta : BaseProtocolContent
{

    void Start()
    {

    }

    void Update()
    {

    }
}

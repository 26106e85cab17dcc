/*
 * A MonoBehaviour that only carries the compile-time TEST_DEVICE_ID flag.
 */
using UnityEngine;

public class SYRODOR_Drive : MonoBehaviour {

    /// <summary>
    /// 是否测试设备ID
    /// </summary>
    public const bool TEST_DEVICE_ID = true;


}

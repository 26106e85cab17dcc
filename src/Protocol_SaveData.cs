using UnityEngine;
using LitJson;


/// <summary>
/// A MonoBehaviour with no logic and no protocol fields.
/// </summary>
public class Protocol_SaveData : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

using UnityEngine;


/*
    消耗金币
*/
public class Protocol_ConsumeCoin :MonoBehaviour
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

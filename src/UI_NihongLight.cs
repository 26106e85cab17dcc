/*
 * Cycles a UITexture through the Resources textures named in texLst, one every onceTime seconds,
 * and lets static code show or hide the GameObject registered by init.
 */
using UnityEngine;

public class UI_NihongLight : MonoBehaviour {

    public string[] texLst = {"a1", "a2", "a3"};
    public UITexture showTex;
    public int num = 0;


    public float onceTime = 0.2f;
    public static GameObject panelGo;



    void Start () {
	
	}

    void Update () {
	    timeOut += Time.deltaTime;
        if (timeOut > onceTime)
        {
            Texture  tex = Resources.Load<Texture>(texLst[num]);
            showTex.mainTexture = tex;

            // Wraps to 0 after the last name, so with three names the order is a1, a2, a3, a1.
            if (num >= (texLst.Length -1))
            {
                num = 0;
            }
            else
            {
                num++;
            }
            
            timeOut = 0f;
        }
    }
    /// <summary>
    /// 显示面板逻辑
    /// </summary>
    /// <param name="isShow"></param>
    public static void ShowPanelLogic(bool isShow)
    {
        // init must have run on some instance first, because panelGo is set only there.
        panelGo.SetActive(isShow);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void init()
    {
       panelGo = gameObject;
    }

    private float timeOut = 0f;
}

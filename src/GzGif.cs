/*
 * Plays a frame-by-frame animation by swapping textures loaded from Resources onto a UITexture.
 * While run is set, Update adds up elapsed time and, every delayTime seconds, advances curIndex
 * and shows that frame. When curIndex reaches max, playback stops and the shake-animation-over
 * event is broadcast, which UI_Shake handles. ResetAni rewinds to frame 0.
 */
using UnityEngine;

public class GzGif : MonoBehaviour
{
    #region 变量
    public float curTime;
    public int curIndex;
    public int max;
    public string name;

    public UITexture texture;

    public bool run;

    public float delayTime = 0.1f;

    #endregion

    #region 方法
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (run)
        {
            curTime += Time.deltaTime;
            // Subtracting delayTime instead of zeroing keeps the leftover time, so frames stay on
            // schedule; with delayTime 0.1 and curTime 0.13, 0.03 carries over. At most one frame
            // advances per Update.
            if (curTime >= delayTime)
            {
                curTime -= delayTime;
                curIndex++;
                refresh();
                // Frame max is loaded before stopping, so a run shows frames 1 to max; frame 0
                // appears only through ResetAni.
                if (curIndex >= max)
                {
                    run = false;
                    playOver();
                }
            }
        }
    }
    /// <summary>
    /// 刷新UI
    /// </summary>
    public void refresh()
    {
        refreshOfIndex(curIndex);
    }
    /// <summary>
    /// 刷新某一帧的UI
    /// </summary>
    /// <param name="index"></param>
    public void refreshOfIndex(int index)
    {
        string frameNo = index.ToString();
        // Left-pads the index to four digits, so 7 becomes "0007" and loads ui/shake_ani/ followed
        // by name and 0007.
        for (int i = frameNo.Length; i < 4; i++)
        {
            frameNo = "0" + frameNo;
        }
        Texture tex = Resources.Load<Texture>("ui/shake_ani/" + name + frameNo);
        // A missing frame is only logged, and the null texture is still assigned.
        if (tex == null)
        {
            Debug.LogError("没读 取");
        }
        texture.mainTexture = tex;
    }


    /// <summary>
    /// 开始播放动画
    /// </summary>
    public void beginRun()
    {
        run = true;
    }
    /// <summary>
    /// 清除动画
    /// </summary>
    public void ResetAni()
    {
        run = false;
        curIndex = 0;
        refreshOfIndex(curIndex);
    }

    /// <summary>
    /// 动画完毕
    /// </summary>
    public void playOver()
    {
        GzEventManager.Instance().triggerEvent(GzEventConstant.E_LOGIC_SHAKE_ANI_OVER);
    }
    #endregion
}

/*
 * Singleton MonoBehaviour that drives time-based game logic every frame. startTime loads the
 * normal and accelerated production intervals from GameConfig. setAccelerate switches
 * cur_interval_time between them and sets the remaining acceleration seconds, which Update counts
 * down and reports to ColumnManager. Update caps the frame delta before passing it to
 * ViewColumnSystem, acts on stop flags for the debug coroutine and the repeating timer, and
 * triggers periodic saves through GameLogic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class GameTime : Singleton<GameTime>
{

    public bool isAccelerate = false;

    public bool startTimeOfRepeating = false;
    /// <summary>
    /// The stop flags are requests: Update clears each one on the next frame and then cancels
    /// loopTime or stops coroutine_item.
    /// </summary>
    public bool stopTimeOfRepeating = false; 
    public Coroutine coroutine_item = null;
    public bool startTimeOfYield = false;
    public bool stopTimeOfYield = false;

    //-------时间倍速加速控制=开始-----------  
    public float cur_interval_time;//模拟现在多少时间获得一枚金币
    

    public float interval_default_time = 3;
    //普通动物 - - 间隔


    public float interval_accelerate_time = 1.5f;
    //加速动物 - - 间隔


    public float interval_protected_time = 60;



    /// <summary>
    /// Seconds of acceleration left; Update only counts down while this is above 0.
    /// </summary>
    public float accelerateTime = 0;//当前剩余加速时间

    public float delat_time = 3;

    //-------时间倍速加速控制=结束-----------

    public float curTime = 0;//局部测试时间
    //-------自动保存控制=开始-----------
    public float autoSaveToServerTime = 0;//局部测试时间


    //-------自动保存控制=结束-----------

    public void startTime()
    {
        StringBuffer sb = new StringBuffer();

        // These strings match the GameConfig key constants; the fallbacks 3 and 1.5 equal the
        // field initialisers. This should run before setAccelerate so that both interval fields
        // hold the configured values.
        interval_default_time = GameConfig.GetValueOfFloat("TIME_DEFAULT_GET_GAME_COIN_INTERVAL_TIME", 3);
        interval_accelerate_time = GameConfig.GetValueOfFloat("TIME_ACCELERATE_GET_GAME_COIN_INTERVAL_TIME", 1.5f);

        cur_interval_time = interval_default_time;


        if (cur_interval_time>0)
        {
        }

        sb.append("普通动物产出间隔时间" + interval_default_time + "加速时间隔时间" + interval_accelerate_time);
        Debug.LogError(sb.getMessage());
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        delat_time = Time.deltaTime;

        // With 0.5 seconds left and a delta of 0.7, the value reaches -0.2, so setAccelerate(0)
        // resets it to 0 and ColumnManager then receives 0.
        if(accelerateTime > 0)
        {
            accelerateTime -= delat_time;
            if (accelerateTime <= 0)
            {
               
                setAccelerate(0);
                UIManager.Instance().ui_column.accEffect.clear();
            }

			// The cast truncates, so 59.9 seconds is reported as 59; event 3003 is raised only
			// when ColumnManager returns true.
			if (ColumnManager.Instance().setAccelerateTime((int)accelerateTime))
            {
                GzEventManager.Instance().triggerEvent(3003, null);//可以收宠物的事件
            }
           
        }

        // The cap applies only to updateLogic; the countdown above uses the uncapped delta. A
        // 90-second stall passes 60 on to the columns.
        if (delat_time > interval_protected_time)
        {
            delat_time = interval_protected_time;
        }
        updateLogic(delat_time);

        if (stopTimeOfYield)
        {
            stopTimeOfYield = false;
            if (coroutine_item != null)
            {
                StopCoroutine(coroutine_item);
            }
            
        }

        if (stopTimeOfRepeating)
        {
            stopTimeOfRepeating = false;
            CancelInvoke("loopTime");
        }

        autoSaveToServerLogic();  
    }


    /// <summary>
    /// A positive time turns acceleration on, stores the time in GameLocalData and starts the
    /// effect; zero or less restores the default interval. accelerateTime is assigned last, so a
    /// negative argument is stored as is and the countdown in Update skips it.
    /// </summary>
    public void setAccelerate(int time =0)
    {
        if (time > 0)
        {
			isAccelerate = true;

            cur_interval_time = interval_accelerate_time;
            GameLocalData.Instance().setAccelerateTime(time);

            UIManager.Instance().ui_column.accEffect.begin();
        }
        else 
        {
			isAccelerate = false;
            cur_interval_time = interval_default_time;
             
            UIManager.Instance().ui_column.accEffect.clear();
        }

        accelerateTime = time;
    }

    public void startTimers()
    {
        coroutine_item = StartCoroutine(timers());
    }


    IEnumerator timers()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            DateTime dt = System.DateTime.Now;
            Debug.LogError("yield secod" + Time.time + " :    " + dt.ToLongTimeString());
        }
    }

    public void startRepeating()
    {
        InvokeRepeating("loopTime", 1, 1);
    }

    void loopTime()
    {
        DateTime dt = System.DateTime.Now;
        Debug.LogError("loopTime secod" + Time.time + " :    " + dt.ToLongTimeString());
    }


    public void updateLogic(float delat_time)//用于 产出货币 心情值 动作值 时间 几个方面的状态随时间的变换--- 
    {
        if (ViewColumnSystem.instance != null)
        {
            ViewColumnSystem.instance.updateOfTime(delat_time);//这里就不停止了接着 跑
        }
        else
        {
            Debug.LogError("开始计时器的顺序 要处理一下");
        }


    }

    public float getCurIntervalTime()
    {
        return cur_interval_time;
    }

    /// <summary>
    /// Adds the raw Time.deltaTime, not the capped value, and resets to 0 on a save, so the
    /// fraction past the threshold is dropped.
    /// </summary>
    public void autoSaveToServerLogic()
    {
        autoSaveToServerTime += Time.deltaTime;

        if (autoSaveToServerTime >= GameConfig.GetAutoSaveToServerTime())
        {
            autoSaveToServerTime = 0;
            Singleton<GameLogic>.Instance.saveData();
        }
    }
}

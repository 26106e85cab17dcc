using UnityEngine;
using System;

public class test_time : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		DateTime dt = DateTime.Now;
		Debug.LogError (dt.Ticks);
		Debug.LogError (TimeTools.getFullDateTime(dt));
		long ticksValue = dt.Ticks;
		// Keeps only the remainder of the tick count modulo one day, the time of day.
		long ticksValue1 = ticksValue % (24 * 60 * 60 * 1000 * 10000L);
		DateTime dt1 = new DateTime (ticksValue1);
		Debug.LogError (TimeTools.getFullDateTime(dt1));

		// 00:00:00的时间戳
		long ticksValue2 = dt.Ticks;
		// One second is 10,000,000 ticks. The int part peaks at 86,399,000 before the long
		// multiply, so it cannot overflow. Subtracting the seconds elapsed today moves back to the
		// start of the hour 0.
		ticksValue2 -= (dt.Hour * 60*60 + dt.Minute * 60 + dt.Second) * 1000 * 10000L;
		DateTime dt2 = new DateTime (ticksValue2);
		// One day later gives tomorrow's start.
		dt2 = dt2.AddDays (1);
		Debug.LogError (TimeTools.getFullDateTime(dt2));
		randomLogic ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void randomLogic(){
		System.Random r = new System.Random ();
		Debug.LogError (r.Next ());
		Debug.LogError (r.Next ());
		Debug.LogError (r.Next ());
		Debug.LogError ("--------------------");
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
		Debug.LogError (r.Next (3));
	}
}

/*
 * Static helpers for vibration, midpoints, NGUI colour and alpha changes, scroll view reset,
 * clipboard access and a filtered stack trace.
 */
using UnityEngine;
using System;

public class GzUnityTools
{
	//震动 
	public static void shock()
	{
		Handheld.Vibrate();
	}
	//求两个点的中间点
	public static Vector3 GetMidPosition(Vector3 src,Vector3 obj)
	{
		return (src + obj) / 2;
	}
	//设置透明度
	public static void setAlphaOfFloat(UISprite item, bool yn = true,float value = 0.5f)
	{
		// Here value is already on the 0 to 1 scale. Passing false for yn restores full opacity.
		Color c = item.color;
		Debug.LogError(c.ToString());
		if (yn)
		{
			c.a = value;
		}
		else
		{
			c.a = 1f;
		}
		item.color = c;
	}

	public static void setAlpha(UIWidget item, bool yn = true, int value = 100)
	{
		Color c = item.color;

		if (yn)
		{
			// Here value is on a 0 to 255 scale, so the default 100 becomes 100/255, about 0.39.
			// Passing false for yn restores full opacity.
			c.a = value/255f;
		}
		else
		{
			c.a = 1f;
		}
		item.color = c;
	}

	public static void UISpriteSnap(UISprite spr)
	{
		spr.MakePixelPerfect();
	}

	public static long GetSec(long ticks)
	{
		// Converts .NET ticks of 100 ns using 10,000 ticks per millisecond and 1,000 ms per
		// second. For example, 30,000,000 ticks give 3000 ms, which is 3 s, and integer division
		// drops any fraction.
		long tick = 10000;
		long sec  = 1000;
		return ticks / tick / sec;
	}

	public static void setUnGray(UISprite sprite)
	{
		setGray(sprite, false);
	}

	public static void setGray(UISprite sprite, bool isGray = true)
	{
		if(isGray)
		{
			sprite.color = new Color(50f/255f, 255f/255f, 255f/255f);
		}
		else
		{
			sprite.color = new Color(255f, 255f, 255f);
		}
	}

	/// <summary>
	/// 给图片加响应的灰度
	/// </summary>
	/// <param name="sprite">Sprite.</param>
	/// <param name="isShader">If set to <c>true</c> is shader.</param>
	public static void setSpriteOfShader(UISprite sprite, bool isShader = true)
	{
		if(isShader)
		{
			sprite.color = new Color(0f, 0f, 0f, 70f/255);
		}
		else
		{
			sprite.color = new Color(255f, 255f, 255f, 255f);
		}
	}

	public static void setUnSpriteOfShader(UISprite sprite)
	{
		setSpriteOfShader(sprite, false);
	}

	public static System.Random r = new System.Random();

	/// <summary>
	/// 去顶部
	/// </summary>
	public static void GoTopPanel(UIScrollView view)
	{
		UIPanel panel = view.GetComponent<UIPanel>();
		SpringPanel spring = panel.GetComponent<SpringPanel>();
		if (spring != null)
		{
			// Turning off SpringPanel stops an ongoing spring animation from moving the panel
			// after it is repositioned.
			spring.enabled = false;
		}
		// Sets the clip offset to minus half the view height, then zeroes the panel's local
		// position.
		panel.clipOffset = new Vector2(0f, -panel.GetViewSize().y/2);
		Debug.LogError("pane.getViewSize()" + panel.GetViewSize().y + ":" + panel.finalClipRegion.ToString());
		panel.transform.localPosition = new Vector3();
	}

	public static void setCopyBoard(string str)
	{
		GUIUtility.systemCopyBuffer = str;
	}

	public static string getCopyBoard()
	{
		return GUIUtility.systemCopyBuffer;
	}

	public static string GetStackTraceModelName()
	{
		System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);

		// 整个Lua调用堆栈.
		string traceInfo = st.ToString();
		Debug.LogError("过滤前的堆栈信息：" + traceInfo);

		string[] FilterArray = {
			"GetStackTraceModelName",
			"setShowADOfUI",
			"TKEventOfClientStackTrace",
		};

		string[] LuaArray = {
			"LuaInterface",
			"CallMethod",
			"CallFunction",
			"Wrap",
		};

		bool isRepetition = false;

		string[] lineArrayOfInfo = traceInfo.Split('\n');

		System.Collections.Generic.List<string> logInfoList = new System.Collections.Generic.List<string>(lineArrayOfInfo);

		// Walks backwards so that RemoveAt shifts only entries already visited.
		for (int i = logInfoList.Count-1; i >=0; i--)
		{
			string str = logInfoList[i];

			bool isBreak = false;

			for(int j = 0; j < FilterArray.Length; j++)
			{
				if(str.Contains(FilterArray[j]))
				{
					// A line that contains a filter word is removed and never checked against the
					// Lua words.
					logInfoList.RemoveAt(i);
					isBreak = true;
					break;
				}
			}

			if(isBreak)
				continue;

			for(int j = 0; j < LuaArray.Length; j++)
			{
				if(str.Contains(LuaArray[j]))
				{
					// isRepetition is never reset, so across the whole trace only the lowest
					// matching line becomes "at Lua", and every other matching line above it is
					// removed.
					if (!isRepetition)
					{
						logInfoList[i] = "at Lua";
						isRepetition = true;
					}
					else
					{
						logInfoList.RemoveAt(i);
					}
					break;
				}
			}
		}

		StringBuffer sb = new StringBuffer(string.Empty);
		foreach (string s in logInfoList)
		{
			sb.append(s).append("\n");
		}

		Debug.LogError("最终的堆栈信息：" + sb.ToString());

		return sb.ToString();
	}
}

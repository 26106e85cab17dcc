/*
 * Keeps one shared record of the screen size and of the DIFF padding. The padding says how far
 * each screen edge lies inside (positive) or outside (negative) the 1920x1080 DEFAULT frame, and
 * layout code such as MaoData.SetWidget adds it to anchor offsets. Instance() builds the record
 * lazily with the aspect-aware constructor, while ResetSceneData rebuilds it with either
 * constructor, chosen by IsNewlogic. Both constructors call check() to set scaleValue from the
 * scene's UIRoot before anything reads it. The static helpers read either the live Screen values
 * or the current instance.
 */
using UnityEngine;

public class ScreenData
{
	private static ScreenData instance;

	public int width;

	public int height;

	/// <summary>
	/// These are static but not const, so changing them at runtime changes every DIFF and scale
	/// computed afterwards.
	/// </summary>
	public static int DEFAULT_WIDTH = 1920;

	public static int DEFAULT_HEIGHT = 1080;

	public const int TRUE_DEFAULT_WIDTH = 720;

	public const int TRUE_DEFAULT_HEIGHT = 1280;

	public int DIFF_LEFT;

	public int DIFF_RIGHT;

	public int DIFF_TOP;

	public int DIFF_BOTTOM;

	/// <summary>
	/// Only ResetSceneData reads this flag; Instance() uses the aspect-aware constructor whatever
	/// its value.
	/// </summary>
	public static bool IsNewlogic;

	public float scaleWidth;

	public float scaleHeight;

	public float scaleValue;

	/// <summary>
	/// Pads each axis on its own by half the shortfall; for example, 1280x720 gives DIFF_LEFT/RIGHT
	/// 320 and DIFF_TOP/BOTTOM 180. Negative horizontal DIFFs appear only when the height is also
	/// above 1080. Integer division truncates odd differences toward zero.
	/// </summary>
	private ScreenData()
	{
		width = Screen.width;
		height = Screen.height;
		UnityEngine.Debug.LogError("\u5c4f\u5e55\u5206\u8fa8\u7387 \u5bbd:" + width + ",\u9ad8:" + height);
		check();
		if (width < DEFAULT_WIDTH)
		{
			DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
			DIFF_RIGHT = (DEFAULT_WIDTH - width) / 2;
		}
		if (height < DEFAULT_HEIGHT)
		{
			DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
			DIFF_BOTTOM = (DEFAULT_HEIGHT - height) / 2;
		}
		else if (height > DEFAULT_HEIGHT)
		{
			DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
			DIFF_BOTTOM = (DEFAULT_HEIGHT - height) / 2;
			if (width > DEFAULT_WIDTH)
			{
				DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
				DIFF_RIGHT = (DEFAULT_WIDTH - width) / 2;
			}
		}
	}

	/// <summary>
	/// Pads the axis that meets the design aspect by half its difference, then scales the other
	/// axis by the same ratio. Only two cases set anything: both dimensions below 1920x1080, or
	/// both above it. Every other size leaves all DIFFs at 0.
	/// </summary>
	private ScreenData(bool isNewLogic)
	{
		width = Screen.width;
		height = Screen.height;
		UnityEngine.Debug.LogError("\u5c4f\u5e55\u9ed8\u8ba4\u5bbd\u9ad8" + width + " : " + height);
		check();
		float aspect = (float)width / height;
		float designAspect = (float)DEFAULT_WIDTH / DEFAULT_HEIGHT;
		float scale = 0f;
		if (width < DEFAULT_WIDTH)
		{
			if (height < DEFAULT_HEIGHT)
			{
				// Example 1440x720 (aspect 2.0): DIFF_TOP is 180 and scale is 1.5, so DIFF_LEFT =
				// floor(2160 - 1440) / 2 = 360. That is wider than the 240 the older constructor
				// gives.
				if (aspect >= designAspect)
				{
					DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
					DIFF_BOTTOM = DIFF_TOP;
					scale = (float)DEFAULT_HEIGHT / height;
					// scale is a positive ratio, so the else branch runs only if it turns out to be
					// zero.
					if (scale != 0f)
					{
						DIFF_LEFT = Mathf.FloorToInt(scale * width - width) / 2;
						DIFF_RIGHT = DIFF_LEFT;
					}
					else
					{
						DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
						DIFF_RIGHT = DIFF_LEFT;
					}
				}
				else
				{
					// Example 1024x768: DIFF_LEFT is 448 and scale is 1.875, so DIFF_TOP =
					// floor(1440 - 768) / 2 = 336.
					DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
					DIFF_RIGHT = DIFF_LEFT;
					scale = (float)DEFAULT_WIDTH / width;
					if (scale != 0f)
					{
						DIFF_TOP = Mathf.FloorToInt(scale * height - height) / 2;
						DIFF_BOTTOM = DIFF_TOP;
					}
					else
					{
						DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
						DIFF_BOTTOM = DIFF_TOP;
					}
				}
			}
		}
		else if (height > DEFAULT_HEIGHT)
		{
			if (width > DEFAULT_WIDTH)
			{
				if (aspect >= designAspect)
				{
					// Uses the same formulas as the small-screen branch but gives negative
					// results; for 3840x2160, DIFF_TOP is -540, scale is 0.5 and DIFF_LEFT =
					// floor(-1920) / 2 = -960.
					DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
					DIFF_BOTTOM = DIFF_TOP;
					scale = (float)DEFAULT_HEIGHT / height;
					if (scale != 0f)
					{
						DIFF_LEFT = Mathf.FloorToInt(scale * width - width) / 2;
						DIFF_RIGHT = DIFF_LEFT;
					}
					else
					{
						DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
						DIFF_RIGHT = DIFF_LEFT;
					}
				}
				else
				{
					DIFF_LEFT = (DEFAULT_WIDTH - width) / 2;
					DIFF_RIGHT = DIFF_LEFT;
					scale = (float)DEFAULT_WIDTH / width;
					if (scale != 0f)
					{
						DIFF_TOP = Mathf.FloorToInt(scale * height - height) / 2;
						DIFF_BOTTOM = DIFF_TOP;
					}
					else
					{
						DIFF_TOP = (DEFAULT_HEIGHT - height) / 2;
						DIFF_BOTTOM = DIFF_TOP;
					}
				}
			}
			else
			{
				// Reached only when the width is exactly 1920 and the height is above 1080; all
				// DIFFs stay 0.
				UnityEngine.Debug.LogError("\u4e0d\u9002\u914d\u8fd9\u79cd\u5c4f2");
			}
		}
	}

	/// <summary>
	/// The call that creates the instance needs a GameObject named UI Root that carries a UIRoot
	/// component, because check() looks it up.
	/// </summary>
	public static ScreenData Instance()
	{
		if (instance == null)
		{
			instance = new ScreenData(isNewLogic: true);
		}
		return instance;
	}

	/// <summary>
	/// Replaces the singleton so that the DIFFs and scale are computed again. With IsNewlogic left
	/// at its default of false, it uses the older constructor.
	/// </summary>
	public static void ResetSceneData()
	{
		if (IsNewlogic)
		{
			instance = new ScreenData(isNewLogic: true);
		}
		else
		{
			instance = new ScreenData();
		}
	}

	/// <summary>
	/// Only width and height change here; the DIFFs and scaleValue keep their old values until the
	/// instance is rebuilt.
	/// </summary>
	public void ResetScreenWidthAndHeightOfResolution()
	{
		width = Screen.currentResolution.width;
		height = Screen.currentResolution.height;
		UnityEngine.Debug.LogError(" \u5f53\u524d\u7684\u5c4f\u5e55\u5206\u8fa8\u7387 \u5bbd:" + width + ",\u9ad8:" + height);
	}

	public void ResetScreenWidthAndHeight()
	{
		width = Screen.width;
		height = Screen.height;
		UnityEngine.Debug.LogError("\u91cd\u65b0\u521d\u59cb\u5316 \u5c4f\u5e55\u5206\u8fa8\u7387 \u5bbd:" + width + ",\u9ad8:" + height);
	}

	public static int GetScreenWidth()
	{
		return Screen.width;
	}

	public static int GetScreenHeight()
	{
		return Screen.height;
	}

	public static int GetScreenWidthOfResolution()
	{
		return Screen.currentResolution.width;
	}

	public static int GetScreenHeightOfResolution()
	{
		return Screen.currentResolution.height;
	}

	/// <summary>
	/// These getters read the existing instance and do not create it, so Instance() or
	/// ResetSceneData must have run first.
	/// </summary>
	public static int GetDiffLeft()
	{
		return instance.DIFF_LEFT;
	}

	public static int GetDiffRight()
	{
		return instance.DIFF_RIGHT;
	}

	public static int GetDiffTop()
	{
		return instance.DIFF_TOP;
	}

	public static int GetDiffBottom()
	{
		return instance.DIFF_BOTTOM;
	}

	/// <summary>
	/// Sets symmetric padding directly, overwriting what the constructor computed.
	/// </summary>
	public void ResetDiffValue(int diffWidth, int diffHeight)
	{
		DIFF_LEFT = diffWidth;
		DIFF_RIGHT = diffWidth;
		DIFF_TOP = diffHeight;
		DIFF_BOTTOM = diffHeight;
	}

	/// <summary>
	/// Matches only these two exact pixel sizes, in landscape order.
	/// </summary>
	public static bool IsIpad()
	{
		if (Screen.width == 1024 && Screen.height == 768)
		{
			return true;
		}
		if (Screen.width == 2048 && Screen.height == 1536)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns 1 for 16:9 or wider. For 1024x768, scaledHeight = 1920 / 1024 * 768 = 1440 and
	/// halfScale = 1/720, which gives about 0.75.
	/// </summary>
	public static float GetCur2DUIScale()
	{
		float aspect = (float)Screen.width / Screen.height;
		float designAspect = (float)DEFAULT_WIDTH / DEFAULT_HEIGHT;
		if (designAspect > aspect)
		{
			float scaledHeight = 1920f / Screen.width * Screen.height;
			float halfScale = 1f / (scaledHeight / 2f);
			return halfScale / 0.0018518518f;
		}
		return 1f;
	}

	/// <summary>
	/// Has the same shape with a 7680 base; for 1024x768, scaledHeight is 5760 and halfScale is
	/// 1/2880, which also gives about 0.75.
	/// </summary>
	public static float GetCurUiRootScale()
	{
		float aspect = (float)Screen.width / Screen.height;
		float designAspect = (float)DEFAULT_WIDTH / DEFAULT_HEIGHT;
		if (designAspect > aspect)
		{
			float scaledHeight = 7680f / Screen.width * Screen.height;
			float halfScale = 1f / (scaledHeight / 2f);
			return halfScale / 0.00046296295f;
		}
		return 1f;
	}

	public string getMessage()
	{
		StringBuffer stringBuffer = new StringBuffer();
		UIRoot component = GameObject.Find("UI Root").GetComponent<UIRoot>();
		stringBuffer.append(component.fitWidth);
		stringBuffer.append(component.fitHeight);
		stringBuffer.append(component.manualHeight);
		stringBuffer.append(component.manualWidth);
		stringBuffer.append("比例" + 1080f / component.manualWidth);
		stringBuffer.append("高比例" + scaleValue + "值 是用" + width + " / " + component.manualWidth);
		return stringBuffer.getMessage();
	}

	/// <summary>
	/// Scales along whichever axis UIRoot fits. With fitWidth, a screen width of 1280 over a
	/// manualWidth of 1920 gives a scaleValue of 0.667, applied to scaleHeight; otherwise height
	/// over manualHeight goes to scaleWidth.
	/// </summary>
	public void check()
	{
		UIRoot component = GameObject.Find("UI Root").GetComponent<UIRoot>();
		if (component.fitWidth)
		{
			scaleValue = (float)width / component.manualWidth;
			scaleWidth = 1f;
			scaleHeight = scaleValue;
		}
		else
		{
			scaleValue = (float)height / component.manualHeight;
			scaleWidth = scaleValue;
			scaleHeight = 1f;
		}
	}

	/// <summary>
	/// Converts screen pixels back to UI units; with a scaleValue of 0.667, a 1280-wide screen
	/// gives 1920.
	/// </summary>
	public float getMaxWidth()
	{
		return width / scaleValue;
	}

	public float getMaxHeight()
	{
		return height / scaleValue;
	}

	/// <summary>
	/// For example, a height of 720 with a scaleValue of 0.5 gives 720 / 640 = 1.125.
	/// </summary>
	public float getHeightTrueScale()
	{
		return height / (TRUE_DEFAULT_HEIGHT * scaleValue);
	}
}

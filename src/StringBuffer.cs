/*
 * Collects text in a StringBuilder. Each append writes an optional space prefix, the value and a
 * ChangeLine marker, so entries can later be split onto their own lines (getMessageOfReplaceLine)
 * or joined (getMessageOfNotChange). setIsLog or AddChangeLine turns the marker off for later
 * appends. Every named factory checks isCreateEmptySB, which returns true, so each hands back a
 * fresh buffer from the public parameterless constructor. lv, key and the two times are carried
 * next to the text and never change it.
 */
using System.Collections.Generic;
using System.Text;

public class StringBuffer
{
	public static readonly string SPACE = "   ";

	/// <summary>
	/// Both marker-based getters replace every occurrence of this string, including any that sits
	/// inside an appended value.
	/// </summary>
	public static readonly string ChangeLine = "--->";

	private int lv;

	private string key;

	private long serverTime;

	private long runTime;

	private StringBuilder stringbuild = new StringBuilder();

	public string space;

	private bool addChangeLine = true;

	/// <summary>
	/// Ignores both arguments; the factories would reach it only if isCreateEmptySB returned false.
	/// </summary>
	private StringBuffer(string str, int value)
	{
		space = null;
	}

	public StringBuffer()
	{
		space = null;
		if (isCreateEmptySB())
		{
			return;
		}
	}

	public StringBuffer(string _space)
	{
		space = _space;
	}

	public static StringBuffer getStringBufferOfProtocol()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfProtocol", 0);
	}

	public static StringBuffer getStringBufferOfGetMessage()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfGetMessage", 0);
	}

	public static StringBuffer getStringBufferOfNetClient()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfNetClient", 0);
	}

	public static StringBuffer getStringBufferOfUI()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfUI", 0);
	}

	public static StringBuffer getStringBufferOfAudio()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfAudio", 0);
	}

	public static StringBuffer getStringBufferOfChannel()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfChannel", 0);
	}

	public static StringBuffer getStringBufferOfBattle()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfBattle", 0);
	}

	public static StringBuffer getStringBufferOfTask()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfTask", 0);
	}

	public static StringBuffer getStringBufferOfDictate()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfDictate", 0);
	}

	public static StringBuffer getStringBufferOfDictate(int param)
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfDictate", param);
	}

	public static StringBuffer getStringBufferOfProperty()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfProperty", 0);
	}

	public static StringBuffer getStringBufferOfReturnData()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfReturnData", 0);
	}

	public static StringBuffer getStringBufferOfQuickTask()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfQuickTask", 0);
	}

	public static StringBuffer getStringBufferOfFitout()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfFitout", 0);
	}

	public static StringBuffer getStringBufferOfSend()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfSend", 0);
	}

	public static StringBuffer getStringBufferOfInitiaviveDictate()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfInitiaviveDictate", 0);
	}

	public static StringBuffer getStringBufferOfCreateRole()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfCreateRole", 0);
	}

	public static StringBuffer getStringBufferOfDotShow()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfDotShow", 0);
	}

	public static StringBuffer getStringBufferOfChangeStyle()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfChangeStyle", 0);
	}

	public static StringBuffer getStringBufferOfViewRoleSta()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfViewRoleSta", 0);
	}

	public static StringBuffer getStringBufferOfMove()
	{
		if (isCreateEmptySB())
		{
			return new StringBuffer();
		}
		return new StringBuffer("getStringBufferOfMove", 0);
	}

	/// <summary>
	/// Stores the key and turns markers off, so later appends run together: with space null,
	/// appending "a" then "b" gives "ab".
	/// </summary>
	public void setIsLog(string _key)
	{
		Key = _key;
		addChangeLine = false;
	}

	public void setSpace(string _space)
	{
		space = _space;
	}

	public string getSpace()
	{
		return space;
	}

	public void append()
	{
		append(string.Empty);
	}

	/// <summary>
	/// Copies the other buffer's raw text, its markers included, without this buffer's space prefix
	/// or an extra marker.
	/// </summary>
	public void append(StringBuffer sb)
	{
		stringbuild.Append(sb.getMessage());
	}

	/// <summary>
	/// Example with space set to two blanks and markers on: append("a") then append("b") gives "
	/// a---&gt;  b---&gt;". It returns this so calls can be chained, unlike the typed overloads.
	/// </summary>
	public StringBuffer append(string value)
	{
		if (space != null)
		{
			stringbuild.Append(space).Append(value);
		}
		else
		{
			stringbuild.Append(value);
		}
		if (addChangeLine)
		{
			stringbuild.Append(ChangeLine);
		}
		return this;
	}

	public void appendNotChange(string value)
	{
		stringbuild.Append(value);
	}

	/// <summary>
	/// The typed overloads turn the value into a string and pass it to append(string), so they get
	/// the same prefix and marker; float and bool text follows .NET ToString.
	/// </summary>
	public void append(long value)
	{
		append(value + string.Empty);
	}

	public void append(float value)
	{
		append(value + string.Empty);
	}

	public void append(int value)
	{
		append(value + string.Empty);
	}

	public void append(bool value)
	{
		append(value + string.Empty);
	}

	public string getMessage()
	{
		return stringbuild.ToString();
	}

	public override string ToString()
	{
		return getMessage();
	}

	public string getKey()
	{
		return key;
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	public bool AddChangeLine
	{
		get
		{
			return addChangeLine;
		}
		set
		{
			addChangeLine = value;
		}
	}

	public bool isEmpty()
	{
		return stringbuild.Length == 0;
	}

	public void setLv(int _lv)
	{
		lv = _lv;
	}

	public void setLofty()
	{
		lv = 10;
	}

	public int getLv()
	{
		return lv;
	}

	/// <summary>
	/// lv starts at 0, so the buffer counts as default until setLv gets a positive value or
	/// setLofty sets 10.
	/// </summary>
	public bool isDefaultLv()
	{
		return lv <= 0;
	}

	public long getServerTime()
	{
		return serverTime;
	}

	public void setServerTime(long value)
	{
		serverTime = value;
	}

	public long getRunTime()
	{
		return runTime;
	}

	public void setRunTime(long value)
	{
		runTime = value;
	}

	public string getTimeOfStr()
	{
		return string.Empty;
	}

	/// <summary>
	/// Empties only the text; space, key, lv, the times and the marker flag stay as they were.
	/// </summary>
	public void clear()
	{
		stringbuild.Remove(0, stringbuild.Length);
	}

	public int len()
	{
		return stringbuild.Length;
	}

	public string getMessageOfNotChange()
	{
		return getMessage().Replace(ChangeLine, string.Empty);
	}

	/// <summary>
	/// Cuts str into 40-character pieces, with the remainder last. 90 characters give 40, 40 and
	/// 10, exactly 80 give two pieces, and an empty string gives one empty piece; a null str
	/// throws.
	/// </summary>
	public static List<string> getStringLst(string str)
	{
		List<string> list = new List<string>();
		int start = 0;
		int pieceLength = 40;
		while (true)
		{
			if (str.Length > start + pieceLength)
			{
				list.Add(str.Substring(start, pieceLength));
				start += pieceLength;
				continue;
			}
			list.Add(str.Substring(start, str.Length - start));
			break;
		}
		return list;
	}

	public static bool isCreateEmptySB()
	{
		return true;
	}

	public string getMessageOfReplaceLine()
	{
		return getMessage().Replace(ChangeLine, "\r\n");
	}

	/// <summary>
	/// Opens a color tag without a marker; pair it with closeColor, which also adds no marker.
	/// </summary>
	public void addColor(string color)
	{
		appendNotChange("-><color=#" + color + ">");
	}

	/// <summary>
	/// Wraps the content in a complete color tag and passes it through append, so it gets the space
	/// prefix and the marker.
	/// </summary>
	public void appendOfColor(string content, string color)
	{
		append("-><color=#" + color + ">" + content + "</color>");
	}

	public void closeColor()
	{
		appendNotChange("</color>");
	}
}

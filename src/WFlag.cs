/*
 * Sends error reports to Unity's console. Every overload ends in throwError(bool, string), which
 * logs the optional message and then either a fixed error line or, when yn is true, a caught
 * exception with its stack trace.
 */
using System;
using UnityEngine;

public class WFlag
{
	public static void throwError()
	{
		throwError(yn: false);
	}

	public static void throwError(string message)
	{
		throwError(yn: false, message);
	}

	public static void throwErrorOfTrue(string message = null)
	{
		throwError(yn: true, message);
	}

	public static void throwError(bool yn, string message = null)
	{
		if (message != null)
		{
			Debug.LogError(message);
		}
		if (yn)
		{
			try
			{
				// Thrown and caught at once, so execution carries on while LogException records a
				// trace.
				throw new NullReferenceException();
			}
			catch (Exception exception)
			{
				Debug.LogException(exception);
			}
			return;
		}
		Debug.LogError("\u51fa\u73b0\u5f02\u5e38");
	}

	public static void printError(Exception e)
	{
		Debug.LogException(e);
	}

	public static void ClientShowError()
	{
		throwError();
	}

	public static int getGameSpeed()
	{
		return 1;
	}
}

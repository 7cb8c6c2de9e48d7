/*
 * Logs strings, or exception message plus stack trace, through Debug.Log.
 */
using System;
using System.Runtime;
using UnityEngine;

public class LogUtils
{
	public static void w(Exception e)
	{
		Debug.Log(e.Message + "\n" + e.StackTrace);
	}
	
	public static void w(string s)
	{
		Debug.Log(s);
	}
}

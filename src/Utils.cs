/*
 * Helpers for empty-string checks, comma-grouped number text, time text, one-decimal float text,
 * and conversion between integers and byte arrays. The number formatters build digits lowest first
 * and reverse the string at the end. The asc flag means the same byte order in getInt and
 * getBytes, so bytes written by one read back through the other.
 */
using System;
using UnityEngine;

/// <summary>
/// 工具类
/// </summary>
public class Utils
{
	/// <summary>
	/// True for null or empty; a string of spaces counts as non-empty.
	/// </summary>
	public static bool isNull(string x) {
		if (x == null || x.Equals(string.Empty)) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 格式化整数字符串.
	/// </summary>
	/// 
	/// <returns>
	/// 从右向左每3位用','分隔的字符串
	/// </returns>
	/// <param name='value'>
	/// 整数
	/// </param>
	public static String FormatIntToString(int value) {
		// Digits are appended lowest first, with a comma before every fourth digit; 1234567 builds
		// "765,432,1", which the loop below reverses to "1,234,567". A negative value's minus sign
		// goes last, so that it leads once reversed.
		if (value == 0) {
			return "0";
		}

		String result = string.Empty;
		int count = 0;
		bool negative = value < 0;

		while (value != 0) {
			if (count != 0 && count % 3 == 0) {
				result += ',';
			}
			result += Math.Abs(value % 10);
			value /= 10;
			count++;
		}
		if (negative) {
			result += '-';
		}

		String temp = string.Empty;

		for (int i = result.Length - 1; i >= 0; i--) {
			temp += result[i];
		}

		return temp;
	}

	/// <summary>
	/// 格式化长整数字符串.
	/// </summary>
	/// 
	/// <returns>
	/// 从右向左每3位用','分隔的字符串
	/// </returns>
	/// <param name='value'>
	/// 长整数
	/// </param>
	public static String FormatLongToString(long value) {
		// Uses the same digit-then-reverse scheme as FormatIntToString, on a long.
		if (value == 0) {
			return "0";
		}

		String result = string.Empty;
		int count = 0;
		bool negative = value < 0;

		while (value != 0) {
			if (count != 0 && count % 3 == 0) {
				result += ',';
			}
			result += Math.Abs(value % 10);
			value /= 10;
			count++;
		}
		if (negative) {
			result += '-';
		}

		String temp = string.Empty;

		for (int i = result.Length - 1; i >= 0; i--) {
			temp += result[i];
		}

		return temp;
	}
	
	public static string FormatTimeLong(long time) {
		// Splits seconds into hours, minutes and seconds, each zero-padded to two digits; 3725
		// gives 01, 02 and 05.
		long hour = time / 3600;
		time %= 3600;
		long minute = time / 60;
		long second = time % 60;
		return String.Format("{0:D2}", hour) + ":" + string.Format("{0:D2}", minute) + ":" + string.Format("{0:D2}", second);
	}
	
	public static string FormatTimeInt(int time) {
		// Keeps only the part within the hour, so 3725 becomes 125: minute 2 and second 5, each
		// padded to two digits.
		time %= 3600;
		int minute = time / 60;
		int second = time % 60;
		return String.Format("{0:D2}", minute) + ":" + string.Format("{0:D2}", second);
	}

	public static string GetFloatString(float x) {
		// The sign is dropped and the one decimal is truncated, not rounded: -12.37 gives "12.3",
		// and 0.5 gives "0.5".
		x = Mathf.Abs(x);
		int number = (int)x;
		string result = string.Empty;
		if (number > 0) {
			while(number > 0) {
				result += (number%10);
				number /= 10;
			}
			string temp = string.Empty;
			for(int i=result.Length-1; i>=0; i--) {
				temp += result[i];
			}
			result = temp;
		} else {
			result += '0';
		}
		result += ".";
		number = (int)((x - (int)x) * 10);
		result += number;
		return result;
	}
	
	
	/// <summary>
	/// With asc true, buf[0] is the most significant byte; with false, the last byte is. {0x01,
	/// 0x02} gives 258 with asc and 513 without.
	/// </summary>
	public static int getInt(byte[] buf, bool asc) {
		int r = 0;
		if (!asc) {
			for (int i = buf.Length - 1; i >= 0; i--) {
				r <<= 8;
				r |= (buf[i] & 0x000000ff);
			}
		} else {
			for (int i = 0; i < buf.Length; i++) {
				r <<= 8;
				r |= (buf[i] & 0x000000ff);
			}
		}
		return r;
	}

	/// <summary>
	/// With asc true the low byte goes to the last index, matching getInt with asc true; every byte
	/// of buf is written, whatever its length.
	/// </summary>
	public static void getBytes(int s, bool asc, byte[] buf) {
		if (buf == null || buf.Length < 4) {
			LogUtils.w("getbytes not enough length");
		}
		if (asc) {
			for (int i = buf.Length - 1; i >= 0; i--) {
				buf[i] = (byte) (s & 0x000000ff);
				s >>= 8;
			}
		} else {
			for (int i = 0; i < buf.Length; i++) {
				buf[i] = (byte) (s & 0x000000ff);
				s >>= 8;
			}
		}
	}

	public static void getBytes(long s, bool asc, byte[] buf) {
		if (buf == null || buf.Length < 8) {
			LogUtils.w("getbytes not enough length");
		}
		if (asc) {
			for (int i = buf.Length - 1; i >= 0; i--) {
				buf[i] = (byte) (s & 0xff);
				s >>= 8;
			}
		} else {
			for (int i = 0; i < buf.Length; i++) {
				buf[i] = (byte) (s & 0xff);
				s >>= 8;
			}
		}
	}
	
	/// <summary>
	/// Fixed four-byte form of the overload above; 258 with asc gives {0, 0, 1, 2}.
	/// </summary>
	public static byte[] getBytes(int s, bool asc) {
		byte[] buf = new byte[4];
		if (asc) {
			for (int i = buf.Length - 1; i >= 0; i--) {
				buf[i] = (byte) (s & 0x000000ff);
				s >>= 8;
			}
		} else {
			for (int i = 0; i < buf.Length; i++) {
				buf[i] = (byte) (s & 0x000000ff);
				s >>= 8;
			}
		}
		return buf;
	}

	public static byte[] getBytes(long s, bool asc) {
		byte[] buf = new byte[8];
		if (asc) {
			for (int i = buf.Length - 1; i >= 0; i--) {
				buf[i] = (byte) (s & 0xff);
				s >>= 8;
			}
		} else {
			for (int i = 0; i < buf.Length; i++) {
				buf[i] = (byte) (s & 0xff);
				s >>= 8;
			}
		}
		return buf;
	}
}

using UnityEngine;

/// <summary>
/// The phone's class, worked out at each init from its memory and its screen.
/// </summary>
public class GlobalDefine {
	/// <summary>
	/// Memory in MB from which a phone counts as good.
	/// </summary>
	public const int GOOD_PHONE_MEMORY=512;
	/// <summary>
	/// Screens less high than this, in pixels, are small phones'.
	/// </summary>
	public const int SMALL_PHONE_HEIGHT=480;
	
	static bool isGoodPhone;
	static bool isSmallPhone;
	
	public static void init() {
		isGoodPhone=Platform.GetMemoryInfo()>=GOOD_PHONE_MEMORY;
		isSmallPhone=Screen.height<SMALL_PHONE_HEIGHT;
	}
	
	public static bool IsGoodPhone() {
		return isGoodPhone;
	}
	
	public static bool IsSmallPhone() {
		return isSmallPhone;
	}
}

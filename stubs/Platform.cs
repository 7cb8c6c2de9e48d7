// Stand-in for the Platform bridge to the phone (device figures, ads, analytics, toasts), not the
// real one. Device figures come from environment settings, a good phone with network access by
// default; each ad, analytics or toast call prints one line and shows nothing.
using System;

public static class Platform {
	static int Setting(string name, int defaultValue) {
		string value=Environment.GetEnvironmentVariable(name);
		return value==null ? defaultValue : int.Parse(value);
	}
	
	static void Say(string call) {
		Console.WriteLine("[Platform] "+call);
	}
	
	public static int GetSDKLevel() {
		return Setting("PLATFORM_SDK_LEVEL", 19);
	}
	
	/// <summary>
	/// The phone's memory in MB.
	/// </summary>
	public static int GetMemoryInfo() {
		return Setting("PLATFORM_MEMORY", 2048);
	}
	
	public static bool IsNetworkAccess() {
		return Setting("PLATFORM_NETWORK", 1)==1;
	}
	
	public static bool IsFullScreenSmallReady() {
		return Setting("PLATFORM_AD_READY", 1)==1;
	}
	
	public static void ShowFeatureView() {
		Say("ShowFeatureView");
	}
	
	public static void HideFeatureView() {
		Say("HideFeatureView");
	}
	
	public static void ShowFullScreenSmall() {
		Say("ShowFullScreenSmall");
	}
	
	public static void HideFullScreenSmall() {
		Say("HideFullScreenSmall");
	}
	
	public static void ShowFullScreenExitSmall() {
		Say("ShowFullScreenExitSmall");
	}
	
	public static void ShowMoreGames() {
		Say("ShowMoreGames");
	}
	
	public static void FlurryLogEvent(int eventId) {
		Say("FlurryLogEvent "+eventId);
	}
	
	public static void ShowToast(int toastId) {
		Say("ShowToast "+toastId);
	}
}

/*
 * Deactivates its GameObject and children in Awake, OnEnable and Start when the Android SDK level
 * is at or below a set level, the phone is small, or it is not a good phone.
 */
using UnityEngine;

public class DisableBySDK : MonoBehaviour {

	
	void Awake(){
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL || GlobalDefine.IsSmallPhone() || !GlobalDefine.IsGoodPhone()){
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void OnEnable(){
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL || GlobalDefine.IsSmallPhone() || !GlobalDefine.IsGoodPhone()){
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void Start () {
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL || GlobalDefine.IsSmallPhone() || !GlobalDefine.IsGoodPhone()){
			gameObject.SetActiveRecursively(false);
		}
	}
}

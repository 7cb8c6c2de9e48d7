/*
 * Deactivates its GameObject and children in Awake, OnEnable and Start when the device is at or
 * below a set Android SDK level with memory under a limit, or is not a good phone.
 */
using UnityEngine;

public class DisableByMemory : MonoBehaviour {

	void Awake(){
		// && binds tighter than ||, so failing the good-phone test disables the object on its own.
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL 
			&& Platform.GetMemoryInfo()<Var.DISABLE_MEMORY 
			|| !GlobalDefine.IsGoodPhone()){
			
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void OnEnable(){
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL 
			&& Platform.GetMemoryInfo()<Var.DISABLE_MEMORY 
			|| !GlobalDefine.IsGoodPhone()){
			
			gameObject.SetActiveRecursively(false);
		}
	}
	
	void Start () {
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL 
			&& Platform.GetMemoryInfo()<Var.DISABLE_MEMORY 
			|| !GlobalDefine.IsGoodPhone()){
			
			gameObject.SetActiveRecursively(false);
			
			
		}
	}
}

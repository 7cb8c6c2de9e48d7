using UnityEngine;

/// <summary>
/// The opponent wheel: rolls through the head icons until it is given a result, then stops on it.
/// </summary>
public class Wheel : MonoBehaviour {
	WheelState state=WheelState.IDLE;
	float timeLeft;
	int iconIndex;
	int framesPerIcon;
	int frames;
	int result;
	
	/// <summary>
	/// Rolls from startIcon, one icon every framesPerIcon frames, and stops on its own after time
	/// seconds if no result came.
	/// </summary>
	public void StartRolling(float time, int startIcon, int framesPerIcon) {
		timeLeft=time;
		iconIndex=startIcon;
		this.framesPerIcon=framesPerIcon;
		result=-1;
		state=WheelState.ROLLING;
	}
	
	public void SetResult(int result) {
		this.result=result;
	}
	
	public WheelState GetState() {
		return state;
	}
	
	void Update() {
		if(state!=WheelState.ROLLING) {
			return;
		}
		timeLeft-=Time.deltaTime;
		if(++frames%framesPerIcon==0) {
			iconIndex=(iconIndex+1)%Var.MAX_ICON_COUNT;
		}
		if(iconIndex==result || timeLeft<0) {
			state=WheelState.OVER;
		}
	}
}

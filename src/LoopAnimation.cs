using UnityEngine;

/// <summary>
/// A model's animation: the first one played once, then the loop one over and over.
/// </summary>
public class LoopAnimation : MonoBehaviour {
	/// <summary>
	/// Seconds that the first animation plays.
	/// </summary>
	public float firstLength=1;
	string playing;
	string loopName;
	
	public void SetAnimationNames(string first, string loop) {
		playing=first;
		loopName=loop;
		Invoke("PlayLoop", firstLength);
	}
	
	void PlayLoop() {
		playing=loopName;
	}
}

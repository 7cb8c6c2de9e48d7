using UnityEngine;

/// <summary>
/// The sound effects, one AudioSource for each of SoundIds, played only while sound is on.
/// </summary>
public class SoundManager : MonoBehaviour {
	public AudioSource[] sounds;
	
	public void PlaySound(int soundId) {
		if(GameVar.GetSoundOn()) {
			sounds[soundId].Play();
		}
	}
}

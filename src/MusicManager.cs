/*
 * GetInstance builds, on its first call, an object with SceneNotDispose, an AudioSource and this
 * component; SetMusicOn then starts or stops that source.
 */
using UnityEngine;

/// <summary>
/// The background music, played from one object kept across scenes.
/// </summary>
public class MusicManager : MonoBehaviour {
	static MusicManager instance;
	
	public static MusicManager GetInstance() {
		if(instance==null) {
			GameObject go=new GameObject("MusicManager");
			go.AddComponent<SceneNotDispose>();
			go.AddComponent<AudioSource>();
			instance=go.AddComponent<MusicManager>();
		}
		return instance;
	}
	
	public void SetMusicOn(bool musicOn) {
		AudioSource music=GetComponent<AudioSource>();
		// Acts only on a change of state, so repeated calls leave playback as it is.
		if(musicOn && !music.isPlaying) {
			music.Play();
		} else if(!musicOn && music.isPlaying) {
			music.Stop();
		}
	}
}

/*
 * Keeps its GameObject alive across scene loads until Dispose is called or the application quits.
 */
using UnityEngine;

public class SceneNotDispose : MonoBehaviour {
	
	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	
	public void OnApplicationQuit() {
		Destroy(gameObject);
	}
	
	public void Dispose() {
		Destroy(gameObject);
	}
}

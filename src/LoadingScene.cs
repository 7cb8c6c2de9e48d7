/*
 * Waits briefly after being enabled, then loads the level whose index is in GameHelper.NEXTSCENE
 * asynchronously.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
	
	bool loaded;
	float timeStart;
	
	void Start() {
		loaded=false;
		timeStart=Time.realtimeSinceStartup;
	}
	
	void OnEnable() {
		timeStart=Time.realtimeSinceStartup;
	}
	
	/// <summary>
	/// Real time since startup is used, so the 0.1 s wait still ends when a previous scene left
	/// timeScale at 0. The loaded flag makes the load start only once, even if OnEnable resets the
	/// timer later.
	/// </summary>
	void Update() {
		Time.timeScale=1;
		float timeElapsed=Time.realtimeSinceStartup-timeStart;
		if(timeElapsed>0.1f && !loaded) {
			loaded=true;
			if(GameHelper.NEXTSCENE==2 || GameHelper.NEXTSCENE==1) {
				// 开始新的一轮的时候, 恢复随机关卡模式
				SceneManager.is_random_scene=true;
			}
			StartCoroutine(Loading(GameHelper.NEXTSCENE));
		}
	}
	
	IEnumerator Loading(int sceneId) {
		yield return new WaitForEndOfFrame();
		Application.LoadLevelAsync(sceneId);
		yield return null;
	}
}

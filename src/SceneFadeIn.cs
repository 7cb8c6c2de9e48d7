/*
 * Draws a full-screen fade texture whose colour and alpha drop from 1 by 0.05 each frame, so it
 * stops drawing after about 20 frames.
 */
using UnityEngine;

public class SceneFadeIn : MonoBehaviour {
	private Rect rect;
	
	private float alpha;
	
	void Awake(){
		GameHelper.init();
	}
	void Start () {
		alpha=1;
		rect=new Rect(0,0,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
		alpha-=0.05f;
	}
	
	void OnGUI(){
		GUI.depth=0;
		if(GameHelper.sceneFadeIn!=null && alpha>=0){
			GUI.color=new Color(alpha,alpha,alpha,alpha);
			GUI.DrawTexture(rect, GameHelper.sceneFadeIn);
		}
	}
}

using UnityEngine;

/// <summary>
/// The online match in scene 2: shows the matching screen and asks the server for an opponent.
/// </summary>
public class VsOnlineStageManager : MonoBehaviour, OnButtonClickListener {
	public MatchingScene matchingScene;
	
	void OnEnable() {
		matchingScene.gameObject.SetActiveRecursively(true);
		NetManager.Instance().Match(this);
	}
	
	/// <summary>
	/// Var.BUTTON_ID_BACK, from Back or the matching timeout, leaves for the menu.
	/// </summary>
	public void OnButtonClick(int buttonId) {
		if(buttonId==Var.BUTTON_ID_BACK) {
			Application.LoadLevel(1);
		}
	}
}

using UnityEngine;

/// <summary>
/// Scene 2: opens what the menu asked for in GameHelper.menuButtonClickId, 0 the level list, 2 the
/// shop, 7 the online match. Back closes the purchase panel or the shop's upgrade dialog, else
/// leaves for the menu, the one place that the shop is opened from (GameHelper.shopFrom 1).
/// </summary>
public class LevelScene : MonoBehaviour {
	public GameObject levelList;
	public GameObject panelPurchase;
	public ShopScene shopScene;
	public VsOnlineStageManager vsOnlineStageManager;
	
	void Awake() {
		switch(GameHelper.menuButtonClickId) {
		case 0:
			levelList.SetActiveRecursively(true);
			break;
		case 2:
			shopScene.gameObject.SetActiveRecursively(true);
			break;
		case 7:
			vsOnlineStageManager.gameObject.SetActiveRecursively(true);
			break;
		}
	}
	
	void Update() {
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Backspace)) {
			if(panelPurchase.active) {
				ShowPurchasePanel(false);
			} else if(!shopScene.OnButtonBackClick()) {
				if(GameHelper.menuButtonClickId==7) {
					vsOnlineStageManager.OnButtonClick(Var.BUTTON_ID_BACK);
				} else {
					Application.LoadLevel(1);
				}
			}
		}
	}
	
	public void ShowPurchasePanel(bool visible) {
		if(visible) {
			panelPurchase.SetActiveRecursively(true);
		} else {
			GameHelper.DismissDialog(panelPurchase);
		}
	}
}

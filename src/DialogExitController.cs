/*
 * Runs the exit-confirmation dialog: button 0 quits the application, button 1 closes the dialog,
 * and button 2 opens the platform's more-games page. Init must run each time the dialog is shown,
 * and Hide undoes what Init hid or showed.
 */
using UnityEngine;

public class DialogExitController : MonoBehaviour,OnButtonClickListener {
	
	public GameObject buttonYes;
	public GameObject buttonNo;
	public GameObject buttonMoreGames;
	
	public UIWidget panelBg;
	public GameObject panelBgX;
	
	void Awake() {
		GameHelper.InitButtonClickListener(buttonYes, 0, this);
		GameHelper.InitButtonClickListener(buttonNo, 1, this);
		GameHelper.InitButtonClickListener(buttonMoreGames, 2, this);
	}
	
	public void OnButtonClick(int buttonId) {
		switch(buttonId) {
		case 0:
			Application.Quit();
			break;
		case 1:
			Hide();
			break;
		case 2:
			Platform.ShowMoreGames();
			break;
		}
	}
	
	public void Init() {
		bool isReady=Platform.IsFullScreenSmallReady();
		LogUtils.w("is full screen ready? "+isReady);
		
		Platform.HideFeatureView();
		// When the small full-screen view is ready, the panel grows to 720 high and the X child is
		// hidden so that view shows inside the dialog; otherwise a 200-high panel with the X child
		// is used.
		if(isReady) {
			panelBg.height=720;
			panelBgX.SetActiveRecursively(false);
			Platform.ShowFullScreenExitSmall();
		} else {
			panelBgX.SetActiveRecursively(true);
			panelBg.height=200;
		}
	}
	
	public void Hide() {
		GameHelper.DismissDialog(this);
		Platform.HideFullScreenSmall();
		Platform.ShowFeatureView();
	}
}

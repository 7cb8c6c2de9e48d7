using UnityEngine;

/// <summary>
/// What the screens hand on to each other for the run, and the helpers that they share.
/// </summary>
public class GameHelper {
	/// <summary>
	/// The scene that the loading screen loads; the run starts on the loading screen, then the
	/// menu.
	/// </summary>
	public static int NEXTSCENE=1;
	/// <summary>
	/// What the menu asked scene 2 for: 0 the level list, 2 the shop, 7 the online match.
	/// </summary>
	public static int menuButtonClickId;
	public static int shopFrom;
	public static int shopButtonId=-1;
	public static int shopArrowIndex=-1;
	public static int shopBowIndex=-1;
	public static int EnterMainSceneCount;
	public static bool isFeatureViewShowed;
	public static bool isDailyBonusShow;
	public static bool isNGUIWidthGet;
	public static bool isTutorialShowed;
	public static bool isTutorialFromHelpButton;
	public static int nguiWidth;
	public static int nguiHeight;
	public static Texture2D sceneFadeIn;
	
	static GameHelper instance;
	MenuScene menuScene;
	
	public static void init() {
		if(sceneFadeIn==null) {
			sceneFadeIn=Resources.Load("SceneFadeIn") as Texture2D;
		}
	}
	
	public static GameHelper getInstance() {
		if(instance==null) {
			instance=new GameHelper();
		}
		return instance;
	}
	
	public void SetMenuScene(MenuScene menuScene) {
		this.menuScene=menuScene;
	}
	
	public MenuScene GetMenuScene() {
		return menuScene;
	}
	
	/// <summary>
	/// A click on the button calls the listener's OnButtonClick with the id.
	/// </summary>
	public static void InitButtonClickListener(GameObject button, int buttonId, OnButtonClickListener listener) {
		UIEventListener.Get(button).onClick=delegate(GameObject go) {
			listener.OnButtonClick(buttonId);
		};
	}
	
	public static void InitButtonClickListener(Component button, int buttonId, OnButtonClickListener listener) {
		InitButtonClickListener(button.gameObject, buttonId, listener);
	}
	
	/// <summary>
	/// Closes the dialog, through its DialogDismissListener where it has one.
	/// </summary>
	public static void DismissDialog(GameObject dialog) {
		DialogDismissListener listener=dialog.GetComponent<DialogDismissListener>();
		if(listener!=null) {
			listener.Dismiss();
		} else {
			dialog.SetActiveRecursively(false);
		}
	}
	
	public static void DismissDialog(Component dialog) {
		DismissDialog(dialog.gameObject);
	}
	
	public static void setNguiWidth(int width, int height) {
		nguiWidth=width;
		nguiHeight=height;
		isNGUIWidthGet=true;
	}
	
	/// <summary>
	/// Through the loading screen to the game scene, 3, in the given mode.
	/// </summary>
	public static void GotoGameScene(GameMode mode) {
		GameVar.gameMode=mode;
		NEXTSCENE=3;
		Application.LoadLevel(0);
	}
}

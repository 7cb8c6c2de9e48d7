/*
 * Drives the main menu. Awake initialises the global game data and registers every button with
 * this class as listener. OnEnable refreshes the character, music, on-sale, more-games and snow
 * displays. Each frame Update does several jobs: it closes the connecting dialog once connecting
 * ends, counts down the sale, shows the feature view once per process, schedules the daily bonus,
 * and handles the back key. OnButtonClick and ShowPanel carry out the menu's actions and open or
 * dismiss its panels; they share the warnType field, which picks the warning dialog's text.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour, OnButtonClickListener {
	
	private const int BUTTON_PLAY=0;
	private const int BUTTON_VS=1;
	private const int BUTTON_MOREGAMES=2;
	private const int BUTTON_VS_ONLINE=3;
	private const int BUTTON_SNOW=5;
	private const int BUTTON_HELP=6;
	private const int BUTTON_MUSIC=7;
	private const int BUTTON_SOUND=8;
	private const int BUTTON_DAILYBONUS=9;
	private const int BUTTON_ONSALE=10;
	private const int BUTTON_SHOP=11;
	private const int BUTTON_DIALOG_CANCEL=12;
	/// <summary>
	/// Panel ids for ShowPanel. DIALOG_WARNING has the same value as BUTTON_VS_ONLINE, and Update
	/// relies on this.
	/// </summary>
	public const int PANEL_DAILY_BONUS=0;
	public const int PANEL_ONSALE=1;
	public const int PANEL_PURCHASE=2;
	public const int DIALOG_WARNING=3;
	
	public GameObject buttonPlay;
	public GameObject buttonVS;
	public GameObject buttonMoreGames;
	public UIButton buttonRate;
	public GameObject buttonHelp;
	public GameObject buttonMusic;
	public GameObject buttonSound;
	public GameObject buttonDailyBonus;
	public GameObject buttonOnSale;
	public GameObject buttonShop;
	
	public GameObject moreGameNotifaction;
	public UILabel textOnSaleTime;
	
	public GameObject panelDailyBonus;
	public GameObject panelExit;
	public GameObject panelPurchase;
	public GameObject dialogWarning;
	
	public GameObject snowEffect;
	public UITexture nguiWidthTexture;
	public OnSaleManager onSaleManager;
	public ArrowTypeChanger arrowTypeChanger;
	public SoundManager soundManager;
	
	UILabel warnText;
	UILabel warnTextTips;
	int warnType;
	public bool is_showing_connecting;
	
	/// <summary>
	/// The global init calls run first because the button setup and the settings reads below use
	/// GameVar and GameHelper.
	/// </summary>
	void Awake() {
		GlobalDefine.init();
		GameVar.init();
		GameHelper.init();
		LevelLoader.LoadLevels();
		
		warnText=dialogWarning.transform.Find("panel/bar/TextScore").GetComponent<UILabel>();
		warnTextTips=dialogWarning.transform.Find("panel/bar/Label").GetComponent<UILabel>();
		GameHelper.InitButtonClickListener(buttonPlay, BUTTON_PLAY, this);
		GameHelper.InitButtonClickListener(buttonVS, BUTTON_VS, this);
		GameHelper.InitButtonClickListener(buttonMoreGames, BUTTON_MOREGAMES, this);
		GameHelper.InitButtonClickListener(buttonHelp, BUTTON_HELP, this);
		// The rate button is wired as the snow toggle.
		GameHelper.InitButtonClickListener(buttonRate, BUTTON_SNOW, this);
		GameHelper.InitButtonClickListener(buttonSound, BUTTON_SOUND, this);
		GameHelper.InitButtonClickListener(buttonMusic, BUTTON_MUSIC, this);
		GameHelper.InitButtonClickListener(buttonDailyBonus, BUTTON_DAILYBONUS, this);
		GameHelper.InitButtonClickListener(buttonOnSale, BUTTON_ONSALE, this);
		GameHelper.InitButtonClickListener(buttonShop, BUTTON_SHOP, this);
		// Both the close and OK buttons of the warning dialog map to the same cancel id, which
		// only dismisses it.
		GameHelper.InitButtonClickListener(dialogWarning.transform.Find("panel/BtClose"),BUTTON_DIALOG_CANCEL,this);
		GameHelper.InitButtonClickListener(dialogWarning.transform.Find("panel/BtOK"),BUTTON_DIALOG_CANCEL,this);
		
		// Each button shows its own setting, as the click handlers below toggle it.
		SetMusicButtonStatus(GameVar.GetMusicOn());
		SetSoundButtonStatus(GameVar.GetSoundOn());
		
		// Counts entries into the menu across scene loads; Update uses it to hold back the daily
		// bonus on first launch.
		GameHelper.EnterMainSceneCount++;
		GameHelper.getInstance().SetMenuScene(this);
		
		// On an old SDK level or a phone that doesn't pass IsGoodPhone, snow is forced off and its
		// toggle is hidden.
		if(Platform.GetSDKLevel()<=Var.DISABLE_ANDROID_SDK_LEVEL||!GlobalDefine.IsGoodPhone()) {
			GameVar.SetIsSnowOn(false);
			buttonRate.gameObject.SetActiveRecursively(false);
			snowEffect.SetActiveRecursively(false);
		} else {
			buttonRate.gameObject.SetActiveRecursively(true);
		}
	}
	
	void SetMusicButtonStatus(bool musicOn) {
		if(musicOn) {
			buttonMusic.GetComponent<UISprite>().spriteName="btmusic";
			buttonMusic.GetComponent<UIButton>().normalSprite="btmusic";
		} else {
			buttonMusic.GetComponent<UISprite>().spriteName="btmusicx";
			buttonMusic.GetComponent<UIButton>().normalSprite="btmusicx";
		}
	}
	
	void SetSoundButtonStatus(bool soundOn) {
		if(soundOn) {
			buttonSound.GetComponent<UISprite>().spriteName="btsound";
			buttonSound.GetComponent<UIButton>().normalSprite="btsound";
		} else {
			buttonSound.GetComponent<UISprite>().spriteName="btsoundx";
			buttonSound.GetComponent<UIButton>().normalSprite="btsoundx";
		}
	}
	
	/// <summary>
	/// Runs again on each return to the menu, so the sale, notification and snow displays reflect
	/// settings changed elsewhere.
	/// </summary>
	void OnEnable() {
		GameObject arrow=arrowTypeChanger.ChangeArrow(GameVar.GetCharacterIndex(),true);
		LoopAnimation la=arrow.GetComponent<LoopAnimation>();
		la.SetAnimationNames("shejianposs","huxi");
		MusicManager.GetInstance().SetMusicOn(GameVar.GetMusicOn());
		
		// The sale button is hidden once a sale bow has been bought, once the sale time has run
		// out (a negative value), or when the sale bow is already owned.
		if(GameVar.GetOnSaleBuyCount()>=1 || GameVar.GetTimeOnSaleLeft()<0 || GameVar.GetBowsBuyStatus(GameVar.GetOnSaleBowIndex())) {
			ShowButtonOnSale(false);
		} else {
			ShowButtonOnSale(true);			
		}
		
		if(Platform.IsNetworkAccess()) {
			// The more-games badge shows after the first launch until the button has been pressed
			// once. Without network access it keeps its current state.
			moreGameNotifaction.SetActiveRecursively(!GameVar.isFirstOpen && !GameVar.IsMoreGameNotification());
		}
		
		if(!GameVar.IsSnowOn()) {
			buttonRate.state=UIButtonColor.State.Disabled;
			buttonRate.defaultColor=new Color(0.5f,0.5f,0.5f);
			snowEffect.SetActiveRecursively(false);
		} else {
			buttonRate.state=UIButtonColor.State.Normal;
			buttonRate.defaultColor=new Color(1,1,1);
			snowEffect.SetActiveRecursively(true);
		}
	}
	
	void Update() {
		// While the connecting warning is up and connecting has stopped, the dialog is dismissed.
		// Because DIALOG_WARNING equals BUTTON_VS_ONLINE, the OnButtonClick call then retries the
		// versus path.
		if(!is_showing_connecting && dialogWarning.active && warnType!=Var.WARN_NO_NETWORK_ACCESS) {
			ShowPanel(DIALOG_WARNING,false);
			OnButtonClick(DIALOG_WARNING);
		}
		
		if(buttonOnSale.active) {
			long countDown=GameVar.GetTimeOnSaleLeft();
			if(countDown<0) {
				ShowButtonOnSale(false);
			} else {
				textOnSaleTime.text=Utils.FormatTimeLong(countDown);
			}
		}
		
		// GameHelper.isFeatureViewShowed is static, so this runs on the first menu frame of the
		// process only. Until it is set, OnButtonClick ignores all clicks.
		if(!GameHelper.isFeatureViewShowed) {
			GameHelper.isFeatureViewShowed=true;
			Platform.ShowFeatureView();
			Platform.ShowFullScreenSmall();
		}
		
		// On first launch the bonus waits until the menu has been entered at least twice;
		// otherwise it opens 1 s after the menu appears. The static isShowingDailyBonus keeps
		// later frames and later menu entries from scheduling it again.
		if(!GameHelper.isDailyBonusShow && !isShowingDailyBonus) {
			if(GameVar.isFirstOpen) {
				if(GameHelper.EnterMainSceneCount>1) {
					isShowingDailyBonus=true;
					Invoke("ShowDailyBonus",1.0f);
				}
			} else {
				isShowingDailyBonus=true;
				Invoke("ShowDailyBonus",1.0f);
			}
		}
		
		// The back key closes the topmost open panel in this order: purchase, sale, daily bonus,
		// warning. It then closes the exit dialog if open, or else opens it and calls Init.
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Backspace)) {
			if(panelPurchase.gameObject.active) {
				ShowPanel(PANEL_PURCHASE,false);
			} else if(onSaleManager.gameObject.active) {
				ShowPanel(PANEL_ONSALE,false);
			} else if(panelDailyBonus.active) {
				ShowPanel(PANEL_DAILY_BONUS,false);
			} else if(dialogWarning.active) {
				ShowPanel(DIALOG_WARNING,false);
			} else if(panelExit.active) {
				panelExit.GetComponent<DialogExitController>().Hide();
			} else {
				panelExit.SetActiveRecursively(true);
				panelExit.GetComponent<DialogExitController>().Init();
			}
		}
	}
	
	private static bool isShowingDailyBonus=false;
	
	void ShowDailyBonus() {
		ShowPanel(PANEL_DAILY_BONUS,true);
	}
	
	public void ShowButtonOnSale(bool visible) {
			buttonOnSale.SetActiveRecursively(visible);
	}
	
	/// <summary>
	/// Dispatches on panelId. Hiding goes through GameHelper.DismissDialog for every panel except
	/// the sale panel, which handles its own Show.
	/// </summary>
	public void ShowPanel(int panelId,bool visible) {
		switch(panelId) {
		case DIALOG_WARNING:
			if(visible) {
				// Only the connecting and no-network warnings set text; any other warnType keeps
				// whatever text the labels had.
				if(warnType==Var.WARN_CONNECTING_SERVER) {
					warnText.text="connecting to the server, please wait...";
					warnTextTips.text=string.Empty;
				} else if(warnType==Var.WARN_NO_NETWORK_ACCESS) {
					warnText.text="No network access, please check it.";
					warnTextTips.text=string.Empty;
				}
				dialogWarning.SetActiveRecursively(true);
			} else {
				GameHelper.DismissDialog(dialogWarning);	
			}
			break;
		case PANEL_DAILY_BONUS:
			if(visible) {
				// The automatic first showing opens the panel only when GetBonusCount is zero or
				// more, and it closes the exit dialog so it doesn't sit over the bonus. Later
				// showings, such as from the bonus button, open the panel whatever the day index
				// is.
				if(!GameHelper.isDailyBonusShow) {
					GameHelper.isDailyBonusShow=true;
					int dayIndex=GameVar.GetBonusCount();
					if(dayIndex>=0) {
						panelDailyBonus.SetActiveRecursively(true);
						panelDailyBonus.GetComponent<DailyBonusManager>().Init(dayIndex);
						if(panelExit.active) {
							panelExit.GetComponent<DialogExitController>().Hide();
						}
					}
				} else {
					GameHelper.isDailyBonusShow=true;
					int dayIndex=GameVar.GetBonusCount();
					panelDailyBonus.SetActiveRecursively(true);
					panelDailyBonus.GetComponent<DailyBonusManager>().Init(dayIndex);
				}
			} else {
				GameHelper.DismissDialog(panelDailyBonus);	
			}
			break;
		case PANEL_PURCHASE:
			if(visible) {
				panelPurchase.SetActiveRecursively(true);	
			} else {
				GameHelper.DismissDialog(panelPurchase);
			}
			break;
		case PANEL_ONSALE:
			onSaleManager.Show(visible);
			break;
		}
	}
	
	/// <summary>
	/// Only DIALOG_LOADING is handled; it opens the warning dialog with the connecting text.
	/// </summary>
	public void ShowDialog(int dialog_id) {
		if(dialog_id==Var.DIALOG_LOADING) {
			warnType=Var.WARN_CONNECTING_SERVER;
			ShowPanel(DIALOG_WARNING,true);
		}
	}
	
	/// <summary>
	/// Clicks are ignored before the feature view has been shown and while the daily bonus or exit
	/// dialog is open. The NGUI size is recorded on the first click that gets past these checks.
	/// </summary>
	public void OnButtonClick(int buttonId) {
		if(!GameHelper.isFeatureViewShowed) {
			return;	
		}
		if(panelDailyBonus.active) {
			return;
		}
		if(panelExit.active) {
			return;
		}
		if(!GameHelper.isNGUIWidthGet) {
			GameHelper.setNguiWidth(nguiWidthTexture.width,nguiWidthTexture.height);
		}
		if(soundManager!=null) {
			soundManager.PlaySound(SoundIds.SOUND_BUTTON);
		}
		
		switch(buttonId) {
		// Resetting both level indices to -1 leaves no level chosen before scene 2 loads.
		case BUTTON_PLAY:
			GameHelper.menuButtonClickId=0;
			GameVar.levelBig=-1;
			GameVar.levelSmall=-1;
			Application.LoadLevel(2);
			break;
		case BUTTON_DIALOG_CANCEL:
			ShowPanel(DIALOG_WARNING,false);
			break;
		case BUTTON_VS:
		case BUTTON_VS_ONLINE:
			string uid=ItemManager.Instance().GetUniqueId();
			// Versus needs both a live connection status and a unique id. If either is missing,
			// the no-network warning opens when there is no network access; otherwise a new
			// connection is started and the scene does not change.
			if(!NetConnect.Instance().GetStatus() || Utils.isNull(uid)) {
				if(!Platform.IsNetworkAccess()) {
					warnType=Var.WARN_NO_NETWORK_ACCESS;
					ShowPanel(DIALOG_WARNING,true);
				} else {
					NetManager.Instance().Connect(true);
				}
			} else {
				GameHelper.menuButtonClickId=7;
				Application.LoadLevel(2);
			}
			break;
		case BUTTON_MOREGAMES:
			GameVar.SetMoreGameNotification();
			moreGameNotifaction.SetActiveRecursively(false);
			Platform.FlurryLogEvent(Var.EVENT_BUTTON_MOREGAME);
			Platform.ShowMoreGames();
			break;
		case BUTTON_MUSIC:
			// Music is stored, redrawn and applied to MusicManager right away; sound below is only
			// stored and redrawn.
			bool musicOn=!GameVar.GetMusicOn();
			GameVar.SetMusicOn(musicOn);
			SetMusicButtonStatus(musicOn);
			MusicManager.GetInstance().SetMusicOn(musicOn);
			break;
		case BUTTON_SOUND:
			bool soundOn=!GameVar.GetSoundOn();
			GameVar.SetSoundOn(soundOn);
			SetSoundButtonStatus(soundOn);
			break;
		case BUTTON_DAILYBONUS:
			ShowPanel(PANEL_DAILY_BONUS,true);
			break;
		case BUTTON_ONSALE:
			ShowPanel(PANEL_ONSALE,true);
			break;
		case BUTTON_SNOW:
			GameVar.SetIsSnowButtonClicked();
			GameVar.SetIsSnowOn(!GameVar.IsSnowOn());
			snowEffect.SetActiveRecursively(GameVar.IsSnowOn());
			if(GameVar.IsSnowOn()) {
				buttonRate.defaultColor=new Color(1,1,1);
			} else {
				buttonRate.defaultColor=new Color(0.5f,0.5f,0.5f);
			}
			break;
		// Shop and help load scene 0 and leave their target in GameHelper.NEXTSCENE, the value
		// LoadingScene reads to choose the level it loads. For NEXTSCENE 2, LoadingScene also
		// turns random-level mode back on.
		case BUTTON_SHOP:
			GameHelper.shopFrom=1;
			GameHelper.menuButtonClickId=2;
			GameHelper.shopButtonId=Var.BUTTON_BOW;
			GameHelper.NEXTSCENE=2;
			Application.LoadLevel(0);
			break;
		case BUTTON_HELP:
			Platform.FlurryLogEvent(Var.EVENT_BUTTON_HELP);
			Platform.HideFeatureView();
			GameVar.gameMode=GameMode.Single;
			GameVar.levelBig=0;
			GameVar.levelSmall=0;
			GameHelper.isTutorialShowed=false;
			GameHelper.isTutorialFromHelpButton=true;
			GameHelper.NEXTSCENE=3;
			Application.LoadLevel(0);
			break;
		}
	}
}

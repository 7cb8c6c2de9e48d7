// What each scene file would hold: the objects, their components and the public fields that the
// game's components read. Panels and dialogs start inactive.
using System;
using UnityEngine;

/// <summary>
/// Builds each level's objects in code, in place of a scene file; Host hands Build to EngineLoop as
/// its scene builder.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The level must be 0 to 3, the indexes of names; the root is named after its scene, and
	/// Host's click paths are looked up below it.
	/// </summary>
	public static void Build(int level) {
		string[] names={"Loading", "Menu", "Level", "Game"};
		Console.WriteLine("[host] scene "+level+" ("+names[level]+") loaded");
		GameObject root=new GameObject(names[level]);
		switch(level) {
		case 0:
			root.AddComponent<LoadingScene>();
			Label(root, "text", "Loading...");
			break;
		case 1:
			Menu(root);
			break;
		case 2:
			Level(root);
			break;
		case 3:
			// Scene 3 only reports the choices that GameVar carries over; returning here leaves
			// its root empty and without SceneFadeIn.
			Console.WriteLine("[host] the game itself is not part of this code: mode "+GameVar.gameMode+", level "+GameVar.levelBig+"-"+GameVar.levelSmall);
			return;
		}
		// Scenes 0 to 2 each get a fade-in on the root, added after the scene's own objects.
		root.AddComponent<SceneFadeIn>();
	}
	
	/// <summary>
	/// Fills the MenuScene fields with objects shaped as the menu reads them; each panel and dialog
	/// is made inactive, and through Obj so is everything under it.
	/// </summary>
	static void Menu(GameObject root) {
		MenuScene menu=root.AddComponent<MenuScene>();
		GameObject camera=Obj(root, "Camera");
		camera.AddComponent<CameraRotator>();
		camera.AddComponent<LightingMappingAdd>();
		menu.buttonPlay=Button(root, "buttonPlay", "btplay");
		menu.buttonVS=Button(root, "buttonVS", "btvs");
		menu.buttonMoreGames=Button(root, "buttonMoreGames", "btmoregames");
		// The badge is a child of the more-games button, so it sits inside that button's subtree.
		menu.moreGameNotifaction=Add<UISprite>(menu.buttonMoreGames, "notification").gameObject;
		// The object named buttonSnow fills buttonRate, and only its UIButton is kept, since that
		// field takes a component.
		menu.buttonRate=Button(root, "buttonSnow", "btsnow").GetComponent<UIButton>();
		menu.buttonHelp=Button(root, "buttonHelp", "bthelp");
		menu.buttonMusic=Button(root, "buttonMusic", "btmusic");
		menu.buttonSound=Button(root, "buttonSound", "btsound");
		menu.buttonDailyBonus=Button(root, "buttonDailyBonus", "btdailybonus");
		menu.buttonOnSale=Button(root, "buttonOnSale", "btonsale");
		menu.textOnSaleTime=Label(menu.buttonOnSale, "textTime");
		menu.buttonShop=Button(root, "buttonShop", "btshop");
		menu.snowEffect=Add<DisableByMemory>(root, "snowEffect").gameObject;
		menu.nguiWidthTexture=Add<UITexture>(root, "nguiWidthTexture");
		menu.nguiWidthTexture.width=Screen.width;
		menu.nguiWidthTexture.height=Screen.height;
		menu.arrowTypeChanger=Changer(root, "character", "character", Var.MAX_CHARACTER_COUNT);
		menu.soundManager=Sounds(root);
		
		DailyBonusManager bonus=Add<DailyBonusManager>(root, "panelDailyBonus", false);
		// One label per entry of Var.dailyReward, named day0 upward, since DailyBonusManager.Init
		// reads Var.dailyReward at each index of textDays.
		bonus.textDays=new UILabel[Var.dailyReward.Length];
		for(int i=0;i<bonus.textDays.Length;i++) {
			bonus.textDays[i]=Label(bonus.gameObject, "day"+i);
		}
		menu.panelDailyBonus=bonus.gameObject;
		
		DialogExitController exit=Add<DialogExitController>(root, "panelExit", false);
		UISprite background=Add<UISprite>(exit.gameObject, "panelBg");
		background.spriteName="bgexit";
		exit.panelBg=background;
		exit.panelBgX=Button(exit.gameObject, "panelBgX", "btclose");
		exit.buttonYes=Button(exit.gameObject, "buttonYes", "btyes");
		exit.buttonNo=Button(exit.gameObject, "buttonNo", "btno");
		exit.buttonMoreGames=Button(exit.gameObject, "buttonMoreGames", "btmoregames");
		menu.panelExit=exit.gameObject;
		
		menu.panelPurchase=Purchase(root);
		
		// The warning dialog has no component of its own; its parts can be reached only by name.
		menu.dialogWarning=Obj(root, "dialogWarning", false);
		GameObject panel=Obj(menu.dialogWarning, "panel");
		GameObject bar=Obj(panel, "bar");
		Label(bar, "TextScore");
		Label(bar, "Label");
		Button(panel, "BtClose", "btclose");
		Button(panel, "BtOK", "btok");
		
		OnSaleManager onSale=Add<OnSaleManager>(root, "panelOnSale", false);
		// With DialogDismissListener on it, GameHelper.DismissDialog plays this panel's closing
		// instead of hiding it at once.
		onSale.gameObject.AddComponent<DialogDismissListener>();
		onSale.menuScene=menu;
		onSale.buttonClose=Button(onSale.gameObject, "buttonClose", "btclose");
		onSale.buttonBuy=Button(onSale.gameObject, "buttonBuy", "btshopbuy");
		onSale.buttonEquip=Button(onSale.gameObject, "buttonEquip", "btshopequip");
		onSale.textTimeLeft=Label(onSale.gameObject, "textTimeLeft");
		onSale.textCoinCost=Label(onSale.gameObject, "textCoinCost");
		onSale.textCoinBefore=Label(onSale.gameObject, "textCoinBefore");
		// The 3D bow and its changer sit under the root, outside the panel, so switching the
		// panel's subtree does not reach them.
		onSale.bow3d=Obj(root, "bow3d", false);
		onSale.arrowTypeChanger=Changer(root, "onSaleBows", "bow", Var.MAX_BOWTYPE_COUNT);
		// Changer always makes an active object, so this one is turned off afterwards.
		onSale.arrowTypeChanger.gameObject.active=false;
		menu.onSaleManager=onSale;
	}
	
	/// <summary>
	/// Each page of scene 2 starts inactive; LevelScene.Awake turns on the one that
	/// GameHelper.menuButtonClickId names.
	/// </summary>
	static void Level(GameObject root) {
		LevelScene level=root.AddComponent<LevelScene>();
		level.levelList=Obj(root, "levelList", false);
		Label(level.levelList, "title", "SELECT A LEVEL");
		level.panelPurchase=Purchase(root);
		
		ShopScene shop=Add<ShopScene>(root, "shop", false);
		GameObject s=shop.gameObject;
		shop.levelScene=level;
		shop.buttonHeaders=new GameObject[4];
		// Tab order matches the shop types: 0 bow, 1 arrow, 2 part, 3 character.
		string[] tabs={"Bow", "Arrow", "Part", "Character"};
		shop.buttonLeftAndRights=new GameObject[8];
		for(int i=0;i<4;i++) {
			shop.buttonHeaders[i]=Button(s, "tab"+tabs[i], "button"+i+"x");
			// Each tab has a left and a right arrow at 2i and 2i+1: for Arrow, i=1, so arrowLeft
			// goes to 2 and arrowRight to 3.
			shop.buttonLeftAndRights[2*i]=Button(s, tabs[i].ToLower()+"Left", "btleft");
			shop.buttonLeftAndRights[2*i+1]=Button(s, tabs[i].ToLower()+"Right", "btright");
		}
		shop.buttonBuy=Button(s, "buttonBuy", "btshopbuy");
		shop.textBuyCoins=Label(shop.buttonBuy, "textCoins");
		shop.buttonEquip=Button(s, "buttonEquip", "btshopequip");
		shop.buttonInfo=Button(s, "buttonInfo", "btinfo");
		shop.textInfo=Label(s, "textInfo");
		
		shop.panelUpgrade=Add<UIWidget>(s, "panelUpgrade", false);
		shop.textUpgradeCoin=Label(shop.panelUpgrade.gameObject, "text");
		shop.buttonUpgradeOK=Button(shop.panelUpgrade.gameObject, "buttonOK", "btok");
		shop.buttonUpgradeCancel=Button(shop.panelUpgrade.gameObject, "buttonCancel", "btcancel");
		shop.particleGameObject=Add<DisableBySDK>(s, "particles").gameObject;
		shop.shopBowChanger=Changer(s, "bows", "bow", Var.MAX_BOWTYPE_COUNT);
		shop.shopArrowChanger=Changer(s, "arrows", "arrow", Var.MAX_ARROWTYPE_COUNT);
		shop.shopCharacterChanger=Changer(s, "characters", "character", Var.MAX_CHARACTER_COUNT);
		// Each shop character gets a PlayerPartHider over two children of its own, bow and quiver.
		foreach(GameObject model in shop.shopCharacterChanger.models) {
			PlayerPartHider hider=model.AddComponent<PlayerPartHider>();
			hider.parts=new GameObject[] {Obj(model, "bow"), Obj(model, "quiver")};
		}
		// The third argument is the number of progress bars: two for bows, one for arrows, none
		// for parts and characters, where EquipManager.SetIndex then sets only the name.
		shop.uiBowContrainer=Container(s, "bowPage", 2);
		shop.uiArrowContainer=Container(s, "arrowPage", 1);
		GameObject wind=Obj(shop.uiArrowContainer.gameObject, "wind");
		Label(wind, "textWind");
		Label(wind, "textDur");
		shop.uiPartContainer=Container(s, "partPage", 0);
		Label(shop.uiPartContainer.gameObject, "tip", "Used in the game, one shot at a time");
		shop.arrowPackageLevelText=Label(shop.uiPartContainer.gameObject, "textQuiverLevel");
		shop.shopPartChanger=Add<ShopPartShowManager>(shop.uiPartContainer.gameObject, "partModel");
		// One child per part, part0 upward, sized by Var.MAX_PARTS_COUNT.
		shop.shopPartChanger.parts=new GameObject[Var.MAX_PARTS_COUNT];
		for(int i=0;i<Var.MAX_PARTS_COUNT;i++) {
			shop.shopPartChanger.parts[i]=Obj(shop.shopPartChanger.gameObject, "part"+i);
		}
		shop.uiCharacterContainer=Container(s, "characterPage", 0);
		shop.soundManager=Sounds(s);
		
		MatchingScene matching=Add<MatchingScene>(root, "matching", false);
		GameObject m=matching.gameObject;
		matching.levelScene=level;
		matching.oppoWheel=Add<Wheel>(m, "oppoWheel");
		matching.oppoWheel.gameObject.AddComponent<TweenAlpha>();
		matching.oppoWheel.gameObject.AddComponent<UITexture>();
		matching.playerMine=Player(m, "playerMine");
		matching.playerOppo=Player(m, "playerOppo");
		// Only the opponent gets a widget and an alpha tween; the player's own figure has neither.
		matching.playerOppo.AddComponent<UIWidget>();
		matching.playerOppo.AddComponent<TweenAlpha>();
		CoinEffect coins=Add<CoinEffect>(m, "rewardObject");
		Obj(coins.gameObject, "light");
		// CoinEffect.Update writes textCoin every frame, so the label must be set before the
		// object runs.
		coins.textCoin=Label(coins.gameObject, "textCoin");
		matching.rewardObject=coins.gameObject;
		matching.spriteCountingDown=Add<UISprite>(m, "countingDown");
		matching.spriteCountingDown.spriteName="countdown";
		matching.textCountingDown=Label(m, "textCountingDown");
		
		// The links run both ways, level to stage manager to matching and back, and are set once
		// all three exist.
		level.shopScene=shop;
		level.vsOnlineStageManager=Add<VsOnlineStageManager>(root, "vsOnline", false);
		level.vsOnlineStageManager.matchingScene=matching;
		matching.vsOnlineScene=level.vsOnlineStageManager;
	}
	
	/// <summary>
	/// A child that starts active where its parent is, unless told otherwise.
	/// </summary>
	static GameObject Obj(GameObject parent, string name, bool active=true) {
		GameObject go=new GameObject(name);
		go.transform.parent=parent.transform;
		// A child is active only if both it and its parent are: a Label left at its default under
		// the inactive panelDailyBonus still starts inactive; LevelScene.Awake opens pages with
		// SetActiveRecursively to reach such children.
		go.active=active && parent.active;
		return go;
	}
	
	/// <summary>
	/// Returns the new component, not its object; callers reach the object through gameObject.
	/// </summary>
	static T Add<T>(GameObject parent, string name, bool active=true) where T : Component {
		return Obj(parent, name, active).AddComponent<T>();
	}
	
	static UILabel Label(GameObject parent, string name, string text="") {
		UILabel label=Add<UILabel>(parent, name);
		label.text=text;
		return label;
	}
	
	/// <summary>
	/// The sprite and the UIButton's normal sprite take the same name; Host.Click and Host.Show
	/// look for this UIButton.
	/// </summary>
	static GameObject Button(GameObject parent, string name, string sprite) {
		UISprite s=Add<UISprite>(parent, name);
		s.spriteName=sprite;
		s.gameObject.AddComponent<UIButton>().normalSprite=sprite;
		return s.gameObject;
	}
	
	/// <summary>
	/// Models are named model plus index, bow0 to bow(count-1) for a bow changer, and only
	/// character models get LoopAnimation.
	/// </summary>
	static ArrowTypeChanger Changer(GameObject parent, string name, string model, int count) {
		ArrowTypeChanger changer=Add<ArrowTypeChanger>(parent, name);
		changer.models=new GameObject[count];
		for(int i=0;i<count;i++) {
			changer.models[i]=Obj(changer.gameObject, model+i);
			if(model=="character") {
				changer.models[i].AddComponent<LoopAnimation>();
			}
		}
		return changer;
	}
	
	static SoundManager Sounds(GameObject parent) {
		SoundManager sounds=Add<SoundManager>(parent, "soundManager");
		// Three sources in this order: button, equip, change.
		sounds.sounds=new AudioSource[] {
			Add<AudioSource>(sounds.gameObject, "button"),
			Add<AudioSource>(sounds.gameObject, "equip"),
			Add<AudioSource>(sounds.gameObject, "change"),
		};
		return sounds;
	}
	
	/// <summary>
	/// Menu and level scene each build this same purchase panel, inactive, under their own root.
	/// </summary>
	static GameObject Purchase(GameObject parent) {
		GameObject panel=Obj(parent, "panelPurchase", false);
		Label(panel, "title", "GET MORE COINS");
		return panel;
	}
	
	/// <summary>
	/// A shop page: an EquipManager with a name label and progressBars sprites named progress0
	/// upward, each showing the sprite progress.
	/// </summary>
	static UIWidget Container(GameObject shop, string name, int progressBars) {
		UIWidget page=Add<UIWidget>(shop, name);
		EquipManager figures=page.gameObject.AddComponent<EquipManager>();
		figures.textName=Label(page.gameObject, "textName");
		figures.progressSprites=new UISprite[progressBars];
		for(int i=0;i<progressBars;i++) {
			figures.progressSprites[i]=Add<UISprite>(page.gameObject, "progress"+i);
			figures.progressSprites[i].spriteName="progress";
		}
		return page;
	}
	
	static GameObject Player(GameObject parent, string name) {
		GameObject player=Obj(parent, name);
		// The head sprite is a grandchild, at playerHead/head.
		Add<UISprite>(Obj(player, "playerHead"), "head");
		Label(player, "playerLevel");
		Label(player, "playerName");
		Label(player, "playerCoin");
		return player;
	}
}

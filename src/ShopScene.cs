/*
 * Drives a four-tab shop screen where bows, arrows, parts and characters are browsed, bought,
 * equipped and, for the quiver part, upgraded. Every button reports an integer id to
 * OnButtonClick, which branches on it. Tab ids set shopStatus and call PanelShow. Arrow ids step
 * and wrap the index for their tab. Buy, equip and upgrade ids act on the item at that index in
 * the current tab. Each Show method stores its index, refreshes the model and stats, picks the buy
 * or equip button from stored ownership, and rewrites the info text. Purchases go through GameVar,
 * and a coin shortfall opens the purchase panel on levelScene.
 */
using UnityEngine;

public class ShopScene : MonoBehaviour,OnButtonClickListener {
	
	/// <summary>
	/// These ids share OnButtonClick with the tab headers (0 to 3) and the left and right arrows
	/// (from 7 up), so they must stay clear of both ranges.
	/// </summary>
	private const int BUTTON_BUY=5;
	private const int BUTTON_EQUIP=6;
	
	public GameObject[] buttonHeaders;
	public GameObject buttonEquip;
	public GameObject buttonBuy;
	public GameObject buttonInfo;
	
	public GameObject[] buttonLeftAndRights;
	
	public UILabel textBuyCoins;
	
	/// <summary>
	/// Holds the current tab id. A value of -1 means no tab has been chosen yet, and OnEnable then
	/// opens the bow tab.
	/// </summary>
	private int shopStatus=-1;
	
	/// <summary>
	/// Holds the item shown in each tab. These values survive disable, so the shop reopens on the
	/// last viewed item unless GameHelper asks for another.
	/// </summary>
	private int indexArrow=1;
	private int indexBow=1;
	private int indexCharacter=1;
	
	public UILabel textUpgradeCoin;
		
	public UIWidget panelUpgrade;
	
	/// <summary>
	/// Ids for the quiver confirm dialog and the info toggle. The values 20 to 22 sit above the
	/// arrow button range.
	/// </summary>
	private const int BUTTON_UPGRADE_OK = 20;
	private const int BUTTON_UPGRADE_CANCEL = 21;
	
	public GameObject buttonUpgradeOK;
	public GameObject buttonUpgradeCancel;
	
	public GameObject particleGameObject;
	
	public UILabel arrowPackageLevelText;
	
	private const int BUTTON_INFO = 22;
	
	public UILabel textInfo;
	
	
	/// <summary>
	/// Its ShowPurchasePanel is called whenever the user's coins fall short of a price.
	/// </summary>
	public LevelScene levelScene;

	// Use this for initialization
	void Awake () {
		// Each container carries the EquipManager that shows names and stat bars for its tab. This
		// must run before any Show method, because those methods call SetIndex on these managers.
		shopArrowManager= uiArrowContainer.gameObject.GetComponent<EquipManager>();
		shopBowManager= uiBowContrainer.gameObject.GetComponent<EquipManager>();
		shopPartManager= uiPartContainer.gameObject.GetComponent<EquipManager>();
		shopCharacterManager= uiCharacterContainer.gameObject.GetComponent<EquipManager>();

		// Arrows get one set of stat bar values and bows get two. Parts and characters get names
		// only.
		shopArrowManager.SetTextNames(Var.arrowNames);
		shopArrowManager.SetProgressSpriteAmount(Var.arrowStabilityProgress,null,null);
			
		shopBowManager.SetTextNames(Var.bowNames);
		shopBowManager.SetProgressSpriteAmount(Var.bowDistanceProgress, Var.bowStabilityProgress,null);
		
		shopPartManager.SetTextNames(Var.partNames);		
		
		shopCharacterManager.SetTextNames(Var.characterNames);
		
		
		// Header i reports id i, so the header order must match the tab ids that the switch
		// statements test.
		for(int i=0;i<buttonHeaders.Length;i++){
			GameHelper.InitButtonClickListener(buttonHeaders[i],i,this);
		}
		
		
		GameHelper.InitButtonClickListener(buttonEquip,BUTTON_EQUIP,this);
		GameHelper.InitButtonClickListener(buttonBuy,BUTTON_BUY,this);
		
		// Arrow button i reports 7+i, so the array is read in pairs: 7 and 8 step bows, 9 and 10
		// arrows, 11 and 12 parts, 13 and 14 characters. The lower id of each pair steps back.
		for(int i=0;i<buttonLeftAndRights.Length;i++){
			GameHelper.InitButtonClickListener(buttonLeftAndRights[i],7+i,this);
		}		
		
		GameHelper.InitButtonClickListener(buttonUpgradeOK,BUTTON_UPGRADE_OK,this);
		GameHelper.InitButtonClickListener(buttonUpgradeCancel,BUTTON_UPGRADE_CANCEL,this);
		
		GameHelper.InitButtonClickListener(buttonInfo,BUTTON_INFO,this);
	}
	
	void OnEnable(){
		
		print("ShopScene OnEnable!");
		
		// Closes any quiver dialog that was left open when the shop was last left.
		panelUpgrade.gameObject.SetActiveRecursively(false);
		
		// These GameHelper fields act as one-shot requests: each is read and then reset to -1, so
		// it applies to this enable only.
		if(GameHelper.shopButtonId!=-1){
			shopStatus=GameHelper.shopButtonId;
			GameHelper.shopButtonId=-1;
		}
				
		if(GameHelper.shopArrowIndex!=-1){
			indexArrow=GameHelper.shopArrowIndex;
			GameHelper.shopArrowIndex=-1;
		}
		if(GameHelper.shopBowIndex!=-1){
			indexBow=GameHelper.shopBowIndex;
			GameHelper.shopBowIndex=-1;
		}
		
		// Routing through OnButtonClick reuses the tab branch, which styles the headers and shows
		// the panel.
		if(shopStatus==-1){
			OnButtonClick(Var.BUTTON_BOW);	
		}else{
			OnButtonClick(shopStatus);
		}
	}
	
	/// <summary>
	/// Returns true when the back press was used to close the quiver dialog. Returning false lets
	/// the caller handle the press another way.
	/// </summary>
	public bool OnButtonBackClick(){
		if(panelUpgrade.gameObject.active){
			ShowShopUpgrade(false);		
			return true;
		}	
		
		return false;
	}
	
	private void ShowShopUpgrade(bool visible){
		if(visible){
			panelUpgrade.gameObject.SetActiveRecursively(true);
		}else{
			GameHelper.DismissDialog(panelUpgrade);	
		}
	}
	
	
	public void OnButtonClick(int buttonId){
		if(buttonId==BUTTON_INFO){
			ShowInfo(!textInfo.gameObject.active);
		}else if(buttonId==BUTTON_UPGRADE_CANCEL){
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_BUTTON);
			}			
			ShowShopUpgrade(false);	
		}else if(buttonId==BUTTON_UPGRADE_OK){
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_BUTTON);
			}			
			// The dialog closes before the coin check, so a shortfall replaces it with the
			// purchase panel.
			ShowShopUpgrade(false);	
			
			// The one confirm dialog serves both buying and upgrading. Status 0 costs price[1] and
			// status 2 costs price[3], the same price the dialog text showed.
			int cost=Var.arrowPackagePrices[1+GameVar.GetPartsStatus(indexParts)];
			if(GameVar.GetUserCoins()>=cost){
				GameVar.ShoppingBuy(Var.BUTTON_PART,indexParts,cost);
				ShowParts(indexParts);
			}else{
				levelScene.ShowPurchasePanel(true);
			}
		}else if(buttonId==BUTTON_EQUIP){					
			switch(shopStatus){
			case Var.BUTTON_BOW:					
				if(soundManager!=null){
					soundManager.PlaySound(SoundIds.SOUND_EQUIP);
				}
			
				GameVar.SetShopEquip(Var.BUTTON_BOW,indexBow);
				
				ShowBow(indexBow);
				break;
			case Var.BUTTON_ARROW:				
				if(soundManager!=null){
					soundManager.PlaySound(SoundIds.SOUND_EQUIP);
				}			
			
				// Arrows are equipped through ShoppingBuy with a cost of 0, not through
				// SetShopEquip.
				GameVar.ShoppingBuy(Var.BUTTON_ARROW,indexArrow,0);
				ShowArrow(indexArrow);
				break;
			case Var.BUTTON_PART:
				int status=GameVar.GetPartsStatus(indexParts);
				// The quiver is never equipped. This button only asks for confirmation, and
				// BUTTON_UPGRADE_OK makes the real charge. At level 5 nothing happens, which
				// matches the disabled max button from ShowParts.
				if(indexParts==Var.EQUIP_ARROW_PACKAGE_INDEX){		
					if(status<5){	
						if(soundManager!=null){
							soundManager.PlaySound(SoundIds.SOUND_BUTTON);
						}						
						
						
						textUpgradeCoin.text="Do you want to cost "+Var.arrowPackagePrices[status+1]+" * to upgrade the quiver?";
					
						ShowShopUpgrade(true);
					}
				}else{					
					if(soundManager!=null){
						soundManager.PlaySound(SoundIds.SOUND_EQUIP);
					}							
					GameVar.ShoppingBuy(Var.BUTTON_PART,indexParts,0);
					ShowParts(indexParts);
				}
				break;
			case Var.BUTTON_CHARACTER:				
				if(soundManager!=null){
					soundManager.PlaySound(SoundIds.SOUND_EQUIP);
				}			
			
				GameVar.SetShopEquip(Var.BUTTON_CHARACTER,indexCharacter);
				ShowCharacter(indexCharacter);
				break;
			}
			
		}else if(buttonId==BUTTON_BUY){
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_BUTTON);
			}
			
			switch(shopStatus){
			case Var.BUTTON_BOW:
				// Buying a bow also equips it at once and logs an analytics event keyed by its
				// index.
				if(GameVar.GetUserCoins()>=Var.bowPrices[indexBow]){
					Platform.FlurryLogEvent(Var.EVNET_SHOP_BOW+indexBow);
					GameVar.ShoppingBuy(Var.BUTTON_BOW,indexBow,Var.bowPrices[indexBow]);
					GameVar.SetShopEquip(Var.BUTTON_BOW,indexBow);
					ShowBow(indexBow);
				}else{
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case Var.BUTTON_ARROW:
				if(GameVar.GetUserCoins()>=Var.arrowPrices[indexArrow]){
					Platform.FlurryLogEvent(Var.EVNET_SHOP_ARROW+indexArrow);
					// The second, zero-cost call equips the arrow just bought, as the equip branch
					// does.
					GameVar.ShoppingBuy(Var.BUTTON_ARROW,indexArrow,Var.arrowPrices[indexArrow]);
					GameVar.ShoppingBuy(Var.BUTTON_ARROW,indexArrow,0);
					ShowArrow(indexArrow);
				}else{
					levelScene.ShowPurchasePanel(true);
				}
				break;
			case Var.BUTTON_PART:
				// Buying the quiver only opens the confirm dialog at price[1]. Payment is taken on
				// OK, where status 0 gives the same price.
				if(indexParts==Var.EQUIP_ARROW_PACKAGE_INDEX){
					textUpgradeCoin.text="Do you want to cost "+Var.arrowPackagePrices[1]+" * to buy the quiver?";
					ShowShopUpgrade(true);
				}else{
					if(GameVar.GetUserCoins()>=Var.partsPrices[indexParts]){
						Platform.FlurryLogEvent(Var.EVENT_SHOP_PARTS+indexParts);
					
						GameVar.ShoppingBuy(Var.BUTTON_PART,indexParts,Var.partsPrices[indexParts]);
						GameVar.ShoppingBuy(Var.BUTTON_PART,indexParts,0);
						ShowParts(indexParts);
					}else{
						levelScene.ShowPurchasePanel(true);
					}
				}
				break;
			case Var.BUTTON_CHARACTER:
				if(GameVar.GetUserCoins()>=Var.characterPrices[indexCharacter]){
					Platform.FlurryLogEvent(Var.EVENT_SHOP_CHARACTER+indexCharacter);
				
					GameVar.ShoppingBuy(Var.BUTTON_CHARACTER,indexCharacter,Var.characterPrices[indexCharacter]);
					GameVar.SetShopEquip(Var.BUTTON_CHARACTER,indexCharacter);
				
					ShowCharacter(indexCharacter);
				}else{
					levelScene.ShowPurchasePanel(true);
				}
				break;
			}
		}else if(buttonId==7 || buttonId==8){//change bow
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_CHANGE);
			}
			
			if(buttonId==7){
				indexBow--;
			}else{
				indexBow++;
			}
			
			// Indexes wrap around. Stepping left from 0 gives MAX_BOWTYPE_COUNT-1, and stepping
			// right from the last gives 0. The other three item types wrap the same way.
			if(indexBow<0){
				indexBow=Var.MAX_BOWTYPE_COUNT-1;
			}else if(indexBow>=Var.MAX_BOWTYPE_COUNT){
				indexBow=0;
			}
			ShowBow(indexBow);		
		}else if(buttonId==9 || buttonId==10){//change arrow
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_CHANGE);
			}
			
			if(buttonId==9){
				indexArrow--;
			}else{
				indexArrow++;
			}
			
			if(indexArrow<0){
				indexArrow=Var.MAX_ARROWTYPE_COUNT-1;
			}else if(indexArrow>=Var.MAX_ARROWTYPE_COUNT){
				indexArrow=0;
			}
			ShowArrow(indexArrow);
		}else if(buttonId==11 || buttonId==12){
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_CHANGE);
			}
			
			if(buttonId==11){
				indexParts--;
			}else{
				indexParts++;
			}
			
			if(indexParts<0){
				indexParts=Var.MAX_PARTS_COUNT-1;
			}else if(indexParts>=Var.MAX_PARTS_COUNT){
				indexParts=0;
			}
			ShowParts(indexParts);
		}else if(buttonId==13 || buttonId==14){
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_CHANGE);
			}
			
			if(buttonId==13){
				indexCharacter--;
			}else{
				indexCharacter++;
			}
			
			if(indexCharacter<0){
				indexCharacter=Var.MAX_CHARACTER_COUNT-1;
			}else if(indexCharacter>=Var.MAX_CHARACTER_COUNT){
				indexCharacter=0;
			}
			ShowCharacter(indexCharacter);	
		}else if(buttonId>=0 && buttonId<4){
			// This guards against there being fewer than four headers.
			if(buttonHeaders==null || buttonId<0 || buttonId>=buttonHeaders.Length){
				return ;
			}
						
			if(soundManager!=null){
				soundManager.PlaySound(SoundIds.SOUND_BUTTON);
			}
			
			shopStatus=buttonId;
			// The selected header gets its plain sprite and offsets -68 and -132. The others get
			// the x sprite and offsets -74 and -138, 6 units lower. normalSprite is set as well,
			// so the button's own state changes keep the chosen sprite.
			UISprite UIs = buttonHeaders[buttonId].GetComponent<UISprite>();
			UIs.spriteName="button"+buttonId;
			UIRect.AnchorPoint titleTopUI = UIs.topAnchor;
			titleTopUI.absolute=-68;
			UIRect.AnchorPoint titleBottomUI = UIs.bottomAnchor;
			titleBottomUI.absolute=-132;
			UIButton b = buttonHeaders[buttonId].GetComponent<UIButton>();
			b.normalSprite="button"+buttonId;
			
			for(int i=0;i<buttonHeaders.Length;i++){
				if(i==buttonId){
					continue;
				}
				UIs = buttonHeaders[i].GetComponent<UISprite>();
				UIs.spriteName="button"+i+"x";
				titleTopUI = UIs.topAnchor;
				titleTopUI.absolute=-74;
				titleBottomUI = UIs.bottomAnchor;
				titleBottomUI.absolute=-138;
				b = buttonHeaders[i].GetComponent<UIButton>();
				b.normalSprite="button"+i+"x";
			}
			
			PanelShow(buttonId);
		}
	}
	
	private int indexParts;
	
	
	
	/// <summary>
	/// Shows only the chosen tab. All containers and three changers are switched off first, then
	/// the tab's own ones are switched on. Particles show for bow and arrow only. shopPartChanger
	/// is not touched here. Hiding textInfo at the end resets the info toggle on every tab change.
	/// </summary>
	private void PanelShow(int panelIndex){
		
		print("<<<<<<<<<<<<<<<<2shop panel show: "+panelIndex);
		
		uiBowContrainer.gameObject.SetActiveRecursively(false);
		uiArrowContainer.gameObject.SetActiveRecursively(false);
		uiPartContainer.gameObject.SetActiveRecursively(false);
		uiCharacterContainer.gameObject.SetActiveRecursively(false);
		
		shopBowChanger.gameObject.SetActiveRecursively(false);
		shopArrowChanger.gameObject.SetActiveRecursively(false);
		shopCharacterChanger.gameObject.SetActiveRecursively(false);
		
		switch(panelIndex){		
		case Var.BUTTON_BOW:
			particleGameObject.SetActiveRecursively(true); 
			
			uiBowContrainer.gameObject.SetActiveRecursively(true);
			shopBowChanger.gameObject.SetActiveRecursively(true);
			
			ShowBow(indexBow);
			break;
		case Var.BUTTON_ARROW:
			particleGameObject.SetActiveRecursively(true); 
			
			uiArrowContainer.gameObject.SetActiveRecursively(true);
			shopArrowChanger.gameObject.SetActiveRecursively(true);
			ShowArrow(indexArrow);
			break;
		case Var.BUTTON_PART:
			particleGameObject.SetActiveRecursively(false); 
			
			uiPartContainer.gameObject.SetActiveRecursively(true);
			ShowParts(indexParts);
			break;
		case Var.BUTTON_CHARACTER:
			particleGameObject.SetActiveRecursively(false); 
			
			uiCharacterContainer.gameObject.SetActiveRecursively(true);
			
			shopCharacterChanger.gameObject.SetActiveRecursively(true);
			
			ShowCharacter(indexCharacter);
			break;
		}
		
		textInfo.gameObject.SetActiveRecursively(false);
	}
	
	
	/// <summary>
	/// The info text replaces the model display, so it hides the particles and every changer.
	/// Turning it off rebuilds the current tab through PanelShow instead of undoing each step.
	/// </summary>
	void ShowInfo(bool visible){
		if(visible){
			textInfo.gameObject.SetActiveRecursively(true);
			
			particleGameObject.SetActiveRecursively(false);
			
			shopBowChanger.gameObject.SetActiveRecursively(false);
			shopArrowChanger.gameObject.SetActiveRecursively(false);
			shopCharacterChanger.gameObject.SetActiveRecursively(false);	
			
			shopPartChanger.gameObject.SetActiveRecursively(false);
		}else{
			PanelShow(shopStatus);
		}
	}
	
	
	/// <summary>
	/// Reads the description for the current tab's item, and an unmatched tab leaves the text
	/// empty. The stored text holds literal backslash-n pairs, which are turned into line breaks
	/// here.
	/// </summary>
	void UpdateInfoText(){
		string info=string.Empty;
		switch(shopStatus){
		case Var.BUTTON_BOW:
			info=Var.bowDesp[indexBow];
			break;
		case Var.BUTTON_ARROW:
			info=Var.arrowDesp[indexArrow];
			break;
		case Var.BUTTON_PART:
			info=Var.partDesp[indexParts];
			break;
		case Var.BUTTON_CHARACTER:
			info=Var.characterDesp[indexCharacter];
			break;
		}
		
		textInfo.text=info.Replace("\\n","\n");
	}

	public ArrowTypeChanger shopArrowChanger;
	public ArrowTypeChanger shopBowChanger;
	public ArrowTypeChanger shopCharacterChanger;
		
	public ShopPartShowManager shopPartChanger;
	
	public UIWidget uiArrowContainer;
	public UIWidget uiBowContrainer;
	public UIWidget uiPartContainer;
	public UIWidget uiCharacterContainer;
	
	private EquipManager shopArrowManager;
	private EquipManager shopBowManager;
	private EquipManager shopPartManager;
	private EquipManager shopCharacterManager;
	
	public SoundManager soundManager;
	
	
	/// <summary>
	/// The parameter shadows the field, hence this. Unowned bows show the buy button with their
	/// price. Owned bows show equip, which is disabled and uses the x sprite when that bow is
	/// already equipped.
	/// </summary>
	void ShowBow(int indexBow){
		this.indexBow=indexBow;
		shopBowChanger.ChangeArrow(indexBow,true);
		
		shopBowManager.SetIndex(indexBow);
				
		if(!GameVar.GetBowsBuyStatus(indexBow)){
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
	
			textBuyCoins.text=""+Var.bowPrices[indexBow];
		}else{
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			if(GameVar.GetBowEquipIndex()==indexBow){
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";
				
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			}else{
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}	
		}
		
		UpdateInfoText();		
	}
	
	void ShowArrow(int indexArrow){
		
		this.indexArrow=indexArrow;
		shopArrowChanger.ChangeArrow(indexArrow,true);
		
		shopArrowManager.SetIndex(indexArrow);
		
		// Arrow 0 is permanent and shows no wind value. Other arrows show their stability as a
		// negative number and last one round.
		if(indexArrow==0){
			uiArrowContainer.transform.Find("wind/textWind").GetComponent<UILabel>().text="0";	
			uiArrowContainer.transform.Find("wind/textDur").GetComponent<UILabel>().text="[00ff00]Available: Permanent[-]";
		}else{
			uiArrowContainer.transform.Find("wind/textWind").GetComponent<UILabel>().text="-"+Var.arrowStability[indexArrow];	
			uiArrowContainer.transform.Find("wind/textDur").GetComponent<UILabel>().text="[00ff00]Available: 1 round[-]";
		}
		
		
		// Arrow 0 is never offered for sale, so it always reaches the equip branch.
		if(indexArrow!=0 && GameVar.GetArrowStatus(indexArrow)==0){
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
			
			textBuyCoins.text=""+Var.arrowPrices[indexArrow];
		}else{
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			
			if(GameVar.GetArrowIndex()==indexArrow){
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";
				
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			}else{
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}
		}
		
		UpdateInfoText();
	}
	
	/// <summary>
	/// Part status drives the buttons. For the quiver it is a level: 0 means unowned, 1 to 4
	/// upgradable, and 5 or more the disabled max button. For other parts, 0 shows buy, 1 shows an
	/// enabled equip button, and any other value shows the disabled x equip sprite.
	/// </summary>
	void ShowParts(int indexParts){
		this.indexParts=indexParts;
		int status=GameVar.GetPartsStatus(indexParts);
		
		shopPartManager.SetIndex(indexParts);
		shopPartChanger.ShowPart(indexParts,status);
		
		// Both buttons start hidden, and each branch below turns one of them back on.
		buttonBuy.SetActiveRecursively(false);
		buttonEquip.SetActiveRecursively(false);
		
		// The tip is shown only for the navigator and stability parts.
		if(indexParts==Var.EQUIP_NAVIGATOR_INDEX || indexParts==Var.EQUIP_STABILITY_INDEX){
			uiPartContainer.transform.Find("tip").gameObject.active=true;
		}else{
			uiPartContainer.transform.Find("tip").gameObject.active=false;
		}
		
		if(indexParts==Var.EQUIP_ARROW_PACKAGE_INDEX){
			// The level text is set before the branches and hidden for status 0, so Lv.0 never
			// shows.
			arrowPackageLevelText.text="Lv."+status;
			if(status==0){
				arrowPackageLevelText.gameObject.SetActiveRecursively(false);
				buttonBuy.SetActiveRecursively(true);
				textBuyCoins.text=""+Var.arrowPackagePrices[1];
			}else if(status<5){
				arrowPackageLevelText.gameObject.SetActiveRecursively(true);
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UISprite>().spriteName="btshopupgrade";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopupgrade";
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}else{
				arrowPackageLevelText.gameObject.SetActiveRecursively(true);
				buttonEquip.SetActiveRecursively(true);
				buttonEquip.GetComponent<UISprite>().spriteName="btshopmax";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopmax";
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			}
		}else{
			arrowPackageLevelText.gameObject.SetActiveRecursively(false);
			if(status==0){
				buttonBuy.SetActiveRecursively(true);
				textBuyCoins.text=""+Var.partsPrices[indexParts];
			}else if(status==1){
				buttonEquip.SetActiveRecursively(true);
				
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}else{
				buttonEquip.SetActiveRecursively(true);
				
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			}
		}
		
		UpdateInfoText();
	}
	
	/// <summary>
	/// The changer returns the character model it now shows. That model is given its two loop
	/// animation names and, if it has a PlayerPartHider, its parts are hidden.
	/// </summary>
	void ShowCharacter(int indexCharacter){
		this.indexCharacter=indexCharacter;
		GameObject characterGameObject=shopCharacterChanger.ChangeArrow(indexCharacter,true);
		LoopAnimation loopAnimation=characterGameObject.GetComponent<LoopAnimation>();
		loopAnimation.SetAnimationNames("zhanshiposs", "zhanshihuxi");
		
		if(characterGameObject!=null){
			PlayerPartHider playerPartHider=characterGameObject.GetComponent<PlayerPartHider>();
			if(playerPartHider!=null){
				playerPartHider.HideParts();
			}
		}
		
		shopCharacterManager.SetIndex(indexCharacter);
		
		// The buy or equip choice follows the same rule as ShowBow. Unowned characters show their
		// price, and owned ones show equip, disabled for the current character.
		if(!GameVar.GetCharacterStatus(indexCharacter)){
			buttonBuy.SetActiveRecursively(true);
			buttonEquip.SetActiveRecursively(false);
			
			textBuyCoins.text=""+Var.characterPrices[indexCharacter];
		}else{
			buttonBuy.SetActiveRecursively(false);
			buttonEquip.SetActiveRecursively(true);
			
			if(GameVar.GetCharacterIndex()==indexCharacter){
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";				
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			}else{
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}
		}
		
		UpdateInfoText();	
	}
}

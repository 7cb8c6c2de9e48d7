/*
 * Runs the limited-time sale panel for one bow, offered at half its listed price. OnEnable reads
 * the sale bow and its price, and Update closes the panel when the sale timer goes negative.
 * Buying takes the coins, equips the bow, grants the bundled arrow and parts, and hides the menu's
 * sale button. ButtonEquipStatus chooses whether Buy or Equip is shown. menuScene must be
 * assigned, since a short balance sends the player to its purchase panel.
 */
using UnityEngine;

public class OnSaleManager : MonoBehaviour,OnButtonClickListener {
	
	public ArrowTypeChanger arrowTypeChanger;
	public GameObject bow3d;
	
	public GameObject buttonClose;
	public GameObject buttonBuy;
	public GameObject buttonEquip;
	
	public UILabel textTimeLeft;
	public UILabel textCoinCost;
	public UILabel textCoinBefore;
	
	public MenuScene menuScene;
	
	int coinCount;
	DialogDismissListener dialogDismissListener;
	int bowIndex;
	
	void Awake() {
		dialogDismissListener=this.GetComponent<DialogDismissListener>();
		GameHelper.InitButtonClickListener(buttonClose, 0, this);
		GameHelper.InitButtonClickListener(buttonBuy, 1, this);
		GameHelper.InitButtonClickListener(buttonEquip, 2, this);
	}
	
	void OnEnable() {
		bowIndex=GameVar.GetOnSaleBowIndex();
		// Integer division halves the price; for example, a listed price of 3000 gives 1500, and
		// 2999 gives 1499.
		coinCount=Var.bowPrices[bowIndex]/2;
		textCoinCost.text=""+coinCount;
		textCoinBefore.text=""+Var.bowPrices[bowIndex];
	}
	
	void Update() {
		long countDown=GameVar.GetTimeOnSaleLeft();
		if(countDown<0) {
			Show(false);
		} else {
			textTimeLeft.text=Utils.FormatTimeLong(countDown);
		}
	}
	
	/// <summary>
	/// Shows the 3D bow preview only while the panel is still active and not being dismissed, so a
	/// late call does not bring the preview back after Show(false).
	/// </summary>
	public void OnFinished() {
		if(gameObject.active && !dialogDismissListener.IsDismissing()) {
			bow3d.SetActiveRecursively(true);
			arrowTypeChanger.gameObject.SetActiveRecursively(true);
			arrowTypeChanger.ChangeArrow(bowIndex,true);
		}
	}
	
	public void OnButtonClick(int buttonId) {
		if(buttonId==0) {
			Show(false);
		} else if(buttonId==1) {
			// Without enough coins the sale panel closes and the purchase panel opens instead.
			if(GameVar.GetUserCoins()<coinCount) {
				Show(false);
				menuScene.ShowPanel(MenuScene.PANEL_PURCHASE,true);
			} else {
				GameVar.ShoppingBuy(Var.BUTTON_BOW,bowIndex,coinCount);
				GameVar.SetShopEquip(Var.BUTTON_BOW,bowIndex);
				GameVar.SetEquipStatus(Var.BUTTON_ARROW,4,1);
				// The arrow package is granted only when its part status is below 1, so an owned
				// package is left as it is.
				if(GameVar.GetPartsStatus(Var.EQUIP_ARROW_PACKAGE_INDEX)<1) {
					GameVar.SetEquipStatus(Var.BUTTON_PART,Var.EQUIP_ARROW_PACKAGE_INDEX,1);
				}
				GameVar.SetEquipStatus(Var.BUTTON_PART,Var.EQUIP_NAVIGATOR_INDEX,1);
				GameVar.SetEquipStatus(Var.BUTTON_PART,Var.EQUIP_STABILITY_INDEX,1);
				// Raising the buy count to 1 or more is what keeps MenuScene.OnEnable from showing
				// the sale button again.
				GameVar.SetOnSaleBuyCount(GameVar.GetOnSaleBuyCount()+1);
				ButtonEquipStatus();
				menuScene.ShowButtonOnSale(false);
			}
		} else if(buttonId==2) {
			GameVar.SetShopEquip(Var.BUTTON_BOW,bowIndex);
			ButtonEquipStatus();
		}
	}
	/// <summary>
	/// An owned bow shows Equip, disabled with the greyed sprite when it is already the equipped
	/// bow; a bow not owned shows Buy.
	/// </summary>
	void ButtonEquipStatus() {
		if(GameVar.GetBowsBuyStatus(bowIndex)) {
			buttonEquip.SetActiveRecursively(true);
			buttonBuy.SetActiveRecursively(false);
			if(GameVar.GetBowEquipIndex()==bowIndex) {
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequipx";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequipx";
				buttonEquip.GetComponent<UIButton>().isEnabled=false;
			} else {
				buttonEquip.GetComponent<UISprite>().spriteName="btshopequip";
				buttonEquip.GetComponent<UIButton>().normalSprite="btshopequip";
				buttonEquip.GetComponent<UIButton>().isEnabled=true;
			}
		} else {
			buttonEquip.SetActiveRecursively(false);
			buttonBuy.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Closing also hides the 3D bow and arrow preview, which live outside this panel's hierarchy.
	/// </summary>
	public void Show(bool visible) {
		if(visible) {
			gameObject.SetActiveRecursively(true);
			ButtonEquipStatus();
		} else {
			GameHelper.DismissDialog(gameObject);
			bow3d.SetActiveRecursively(false);
			arrowTypeChanger.gameObject.SetActiveRecursively(false);
		}
	}
}

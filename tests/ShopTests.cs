/*
 * Exercises the shop panel of the Level scene: browsing the four tabs, buying and equipping with
 * the coins in the save file, the quiver's buy and upgrade dialog, the info toggle and Back. Every
 * test opens the shop from the menu first, and pieces split at "> show" hold a show's tree plus
 * what later commands print.
 */
using System.Linq;
using Xunit;

public class ShopTests {
	static readonly string[] OpenShop={"click buttonShop", "wait 0.5"};
	
	/// <summary>
	/// shows[0] covers opening the shop and every command before the first show, so events from
	/// those commands can still be asserted.
	/// </summary>
	static string[] Shows(Player player, params string[] commands) {
		return player.Play(OpenShop.Concat(commands).ToArray()).Split("> show");
	}
	
	[Fact]
	public void The_tabs_and_the_left_and_right_buttons_go_round_each_list() {
		using(Player player=new Player()) {
			// Each tab gets two shows, so piece i+1 belongs to tab i/2. On arrows, two left clicks
			// land on arrow9 and one right click then lands on arrow0, so the lists wrap at both
			// ends.
			string[] shows=Shows(player, "click shop/tabArrow", "click shop/arrowLeft", "click shop/arrowLeft", "show", "click shop/arrowRight", "show",
				"click shop/tabBow", "click shop/bowLeft", "click shop/bowLeft", "show", "click shop/bowRight", "show",
				"click shop/tabPart", "click shop/partLeft", "show", "click shop/partRight", "show",
				"click shop/tabCharacter", "click shop/characterRight", "show", "click shop/characterLeft", "show");
			string[] names={"Christmas Phantom", "Black bamboo", "Deluxe Christmas", "Aluminum composite", "Light of Woods", "Quiver", "JAY", "RIERA"};
			string[] models={"arrow9", "arrow0", "bow6", "bow0", "part5", "part0", "character0", "character1"};
			for(int i=0;i<names.Length;i++) {
				Assert.Contains("textName \""+names[i]+"\"", shows[i+1]);
				Assert.Contains(models[i], shows[i+1]);
				// Tab sprites are not in tab order: Arrow is button1, Bow button0, Part button2
				// and Character button3. For i=4, i/2 is 2, which is Part with button2.
				Assert.Contains("tab"+new[] {"Arrow", "Bow", "Part", "Character"}[i/2]+" [button"+new[] {1, 0, 2, 3}[i/2]+"]", shows[i+1]);
			}
			// Piece 2 is the arrow0 page, which shows wind 0 and permanent availability in green.
			Assert.Contains("textWind \"0\"\n        textDur \"[00ff00]Available: Permanent[-]\"", shows[2]);
		}
	}
	
	[Fact]
	public void Buying_pays_owns_and_equips_the_item_and_too_few_coins_open_the_purchase_panel() {
		// From 30000 coins, buying a bow, an arrow, a part and a character leaves 6800, so 23200
		// is spent. The next bow then opens the purchase panel instead.
		using(Player player=new Player().Save("coins=30000")) {
			string[] shows=Shows(player, "click shop/buttonBuy", "show", "click shop/tabArrow", "click shop/buttonBuy",
				"click shop/tabPart", "click shop/partRight", "click shop/buttonBuy", "click shop/tabCharacter", "click shop/buttonBuy", "show",
				"click shop/tabBow", "click shop/bowRight", "click shop/buttonBuy", "show");
			Assert.Contains("buttonEquip [btshopequipx] (disabled)", shows[1]);
			Assert.Contains("buttonEquip [btshopequipx] (disabled)", shows[2]);
			Assert.Contains("[Platform] FlurryLogEvent 3011", shows[0]);
			Assert.Contains("[Platform] FlurryLogEvent 3031", shows[1]);
			Assert.Equal("6800", player.Saved("coins"));
			string[] saved={"bow1", "bowEquip", "arrow1", "arrowEquip", "character1", "characterEquip"};
			Assert.All(saved, key => Assert.Equal("1", player.Saved(key)));
			Assert.Equal("2", player.Saved("part1"));
			Assert.Contains("  panelPurchase", shows[3]);
			Assert.Contains("textCoins \"12000\"", shows[3]);
		}
	}
	
	[Fact]
	public void An_owned_bow_arrow_part_or_character_is_equipped() {
		// Returning keeps the bonus panel shut, and the saves make bow2, arrow3, part2 and
		// character1 owned.
		using(Player player=Player.Returning("bow2=1", "arrow3=2", "part2=1", "character1=1")) {
			string[] shows=Shows(player, "click shop/bowRight", "show", "click shop/buttonEquip", "show",
				"click shop/tabArrow", "click shop/arrowRight", "click shop/arrowRight", "click shop/buttonEquip",
				"click shop/tabPart", "click shop/partRight", "click shop/partRight", "show", "click shop/buttonEquip",
				"click shop/tabCharacter", "click shop/buttonEquip", "show");
			Assert.Contains("buttonEquip [btshopequip]\n", shows[1]);
			Assert.Contains("buttonEquip [btshopequipx] (disabled)", shows[2]);
			Assert.Contains("buttonEquip [btshopequip]\n", shows[3]);
			Assert.Contains("buttonEquip [btshopequipx] (disabled)", shows[4]);
			Assert.Equal("2", player.Saved("bowEquip"));
			Assert.Equal("3", player.Saved("arrowEquip"));
			// Equipping leaves the stored arrow3 value at 2.
			Assert.Equal("2", player.Saved("arrow3"));
			Assert.Equal("2", player.Saved("part2"));
			Assert.Equal("1", player.Saved("characterEquip"));
		}
	}
	
	[Fact]
	public void The_quiver_is_bought_and_upgraded_through_its_confirm_dialog_up_to_level_5() {
		// From 140000 coins, the quiver costs 3000 and reaches Lv.1. The first upgrade asks 10000,
		// and Cancel closes the dialog unpaid. Four confirmed upgrades reach Lv.5 and max out, and
		// the 7000 left means those four cost 130000 together.
		using(Player player=new Player().Save("coins=140000")) {
			string[] shows=Shows(player, "click shop/tabPart", "click shop/buttonBuy", "show", "click shop/panelUpgrade/buttonOK", "show",
				"click shop/buttonEquip", "show", "click shop/panelUpgrade/buttonCancel", "show",
				"click shop/buttonEquip", "click shop/panelUpgrade/buttonOK", "click shop/buttonEquip", "click shop/panelUpgrade/buttonOK",
				"click shop/buttonEquip", "click shop/panelUpgrade/buttonOK", "click shop/buttonEquip", "click shop/panelUpgrade/buttonOK", "show");
			Assert.Contains("text \"Do you want to cost 3000 * to buy the quiver?\"", shows[1]);
			Assert.Contains("textQuiverLevel \"Lv.1\"", shows[2]);
			Assert.Contains("buttonEquip [btshopupgrade]", shows[2]);
			Assert.Contains("text \"Do you want to cost 10000 * to upgrade the quiver?\"", shows[3]);
			Assert.DoesNotContain("    panelUpgrade", shows[4]);
			Assert.Contains("textQuiverLevel \"Lv.5\"", shows[5]);
			Assert.Contains("buttonEquip [btshopmax] (disabled)", shows[5]);
			Assert.Equal("5", player.Saved("part0"));
			Assert.Equal("7000", player.Saved("coins"));
		}
		// With 1000 coins, confirming the 3000 quiver opens the purchase panel and takes nothing.
		using(Player player=new Player().Save("coins=1000")) {
			string[] shows=Shows(player, "click shop/tabPart", "click shop/buttonBuy", "click shop/panelUpgrade/buttonOK", "show");
			Assert.Contains("  panelPurchase", shows[1]);
			Assert.Equal("1000", player.Saved("coins"));
		}
	}
	
	[Fact]
	public void The_info_button_shows_the_item_text_in_place_of_the_model_and_back() {
		using(Player player=new Player()) {
			// Info swaps the bow model and particles for the item text, and a second click swaps
			// them back.
			string[] shows=Shows(player, "click shop/buttonInfo", "show", "click shop/buttonInfo", "show");
			Assert.Contains("textInfo \"Newbie-level bow\\n\\nGold is added", shows[1]);
			Assert.DoesNotContain("bows", shows[1]);
			Assert.DoesNotContain("particles", shows[1]);
			Assert.DoesNotContain("textInfo", shows[2]);
			Assert.Contains("bows\n      bow1", shows[2]);
			Assert.Contains("particles", shows[2]);
		}
	}
	
	[Fact]
	public void Back_closes_the_purchase_panel_then_the_upgrade_dialog_then_leaves_for_the_menu() {
		// With 100 coins, Buy opens the purchase panel. Back closes the topmost layer first:
		// Escape closes the purchase panel, Backspace the quiver dialog, and only then does Escape
		// leave the shop, so piece 4 already holds the menu load.
		using(Player player=new Player().Save("coins=100")) {
			string[] shows=Shows(player, "click shop/buttonBuy", "show", "key Escape", "show", "click shop/tabPart", "click shop/buttonBuy", "show",
				"key Backspace", "show", "key Escape", "show");
			Assert.Contains("  panelPurchase", shows[1]);
			Assert.DoesNotContain("panelPurchase", shows[2]);
			Assert.Contains("  shop", shows[2]);
			Assert.Contains("panelUpgrade", shows[3]);
			Assert.DoesNotContain("panelUpgrade", shows[4]);
			Assert.Contains("  shop", shows[4]);
			Assert.Contains("scene 1 (Menu) loaded", shows[4]);
			Assert.Contains("Menu\n", shows[5]);
		}
	}
}

/*
 * Runs the example host's menu through Player, each Play a new process on the same save file, and
 * asserts on the printed scene tree, the platform and audio log lines, and the saved preferences.
 * Output is cut at each echoed "> show". A piece holds that show's tree plus whatever later
 * commands print before the next show, so a command's effects land in the piece of the show before
 * it.
 */
using System.Text.RegularExpressions;
using Xunit;

public class MenuTests {
	[Fact]
	public void The_game_starts_on_the_loading_screen_and_reaches_the_menu_with_the_ads_shown_once() {
		using(Player player=new Player()) {
			string output=player.Play("wait 1", "show");
			// Comparing positions checks order: the loading scene must print before the menu
			// scene, not merely both appear.
			Assert.True(output.IndexOf("scene 0 (Loading)")<output.IndexOf("scene 1 (Menu)"));
			Assert.Single(Regex.Matches(output, "ShowFeatureView"));
			Assert.Single(Regex.Matches(output, "ShowFullScreenSmall"));
			Assert.Contains("  buttonPlay [btplay]", Player.LastShow(output));
		}
	}
	
	[Fact]
	public void The_music_and_sound_buttons_each_show_and_toggle_their_own_setting() {
		using(Player player=new Player()) {
			// Splitting on "> " gives one piece per echoed command: 1 is the first music click, 2
			// the show, 3 the sound click, 4 the second music click and 5 the last show. Once
			// sound is off, turning music back on plays the music but no button click.
			string output=player.Play("click buttonMusic", "show", "click buttonSound", "click buttonMusic", "show");
			string[] parts=output.Split("> ");
			Assert.Contains("[audio] play button", parts[1]);
			Assert.Contains("[audio] stop MusicManager", parts[1]);
			Assert.Contains("buttonMusic [btmusicx]", parts[2]);
			Assert.Contains("buttonSound [btsound]", parts[2]);
			Assert.Contains("[audio] play MusicManager", parts[4]);
			Assert.DoesNotContain("[audio] play button", parts[4]);
			Assert.Contains("buttonMusic [btmusic]", parts[5]);
			Assert.Contains("buttonSound [btsoundx]", parts[5]);
			Assert.Equal("0", player.Saved("soundOn"));
			Assert.Equal("1", player.Saved("musicOn"));
		}
	}
	
	[Fact]
	public void The_snow_button_toggles_the_snow_and_a_weak_phone_has_neither() {
		using(Player player=new Player()) {
			// Piece 1 follows the first click and piece 2 the second, so the snow goes off and
			// then comes back.
			string[] shows=player.Play("click buttonSnow", "show", "click buttonSnow", "show").Split("> show");
			Assert.DoesNotContain("snowEffect", shows[1]);
			Assert.Contains("snowEffect", shows[2]);
			// Player strips PLATFORM_MEMORY from the inherited environment, so only this setting
			// makes the next run a low-memory phone. It stays in settings for every later Play on
			// this player.
			player.settings["PLATFORM_MEMORY"]="256";
			string weak=Player.LastShow(player.Play("show"));
			Assert.DoesNotContain("buttonSnow", weak);
			Assert.DoesNotContain("snowEffect", weak);
			Assert.Equal("0", player.Saved("snowOn"));
		}
	}
	
	[Fact]
	public void More_games_clears_its_badge_for_good() {
		// Returning saves opened=1 and today's bonusDay, so the daily bonus stays shut and only
		// the badge is in play.
		using(Player player=Player.Returning()) {
			string output=player.Play("show", "click buttonMoreGames", "show");
			Assert.Contains("    notification", output.Split("> click")[0]);
			Assert.Contains("[Platform] FlurryLogEvent 52\n[Platform] ShowMoreGames", output);
			Assert.DoesNotContain("notification", Player.LastShow(output));
			// A fresh process on the same save file still shows no badge, so clearing it is
			// persisted.
			Assert.DoesNotContain("notification", player.Play("show"));
		}
	}
	
	[Fact]
	public void The_daily_bonus_opens_once_a_run_and_pays_the_day_of_the_run() {
		// With bonusDay set to yesterday the run of days continues: bonusIndex 2 moves to the
		// fourth slot, day3, worth 175 coins.
		using(Player player=new Player().Save("opened=1", "bonusDay="+(Player.Today-1), "bonusIndex=2")) {
			// Escape closes the bonus panel. Play then Escape returns to the menu in the same
			// process, and the panel must not reopen on that second visit.
			string output=player.Play("wait 1", "show", "key Escape", "click buttonPlay", "key Escape", "wait 2", "show");
			Assert.Contains("day3 \"[ffbb00]Day 4 *175[-]\"", output.Split("> show")[1]);
			Assert.DoesNotContain("panelDailyBonus", Player.LastShow(output));
			Assert.Equal("2175", player.Saved("coins"));
			Assert.Equal(""+Player.Today, player.Saved("bonusDay"));
			
			// A new process on the same day opens the panel only through its button, and coins
			// stay at 2175, so the day is paid once.
			string again=player.Play("wait 1", "click buttonDailyBonus", "show");
			Assert.Contains("day3 \"[ffbb00]Day 4 *175[-]\"", again);
			Assert.Equal("2175", player.Saved("coins"));
		}
		// bonusIndex 6 wraps round to day0 when the run continues.
		using(Player player=new Player().Save("opened=1", "bonusDay="+(Player.Today-1), "bonusIndex=6")) {
			Assert.Contains("day0 \"[ffbb00]Day 1 *100[-]\"", player.Play("wait 1", "show"));
		}
		// A gap of two days starts again at day0 whatever the saved index.
		using(Player player=new Player().Save("opened=1", "bonusDay="+(Player.Today-2), "bonusIndex=3")) {
			Assert.Contains("day0 \"[ffbb00]Day 1 *100[-]\"", player.Play("wait 1", "show"));
		}
	}
	
	[Fact]
	public void On_a_first_launch_the_daily_bonus_waits_for_the_second_visit_to_the_menu() {
		using(Player player=new Player()) {
			// With nothing saved, the first menu visit shows no bonus panel; after Play and
			// Escape, the second visit shows the Day 1 slot.
			string output=player.Play("wait 2", "show", "click buttonPlay", "key Escape", "wait 2", "show");
			Assert.DoesNotContain("panelDailyBonus", output.Split("> show")[1]);
			Assert.Contains("day0 \"[ffbb00]Day 1 *100[-]\"", Player.LastShow(output));
		}
	}
	
	[Fact]
	public void Back_closes_the_topmost_panel_else_opens_the_exit_prompt() {
		using(Player player=new Player()) {
			// Buy opens the purchase panel over the sale dialog. Escape then closes only that top
			// panel, Backspace with nothing open brings the exit prompt, and No closes it.
			string output=player.Play("click buttonOnSale", "click panelOnSale/buttonBuy", "wait 0.5", "show", "key Escape", "show", "key Backspace", "show", "click panelExit/buttonNo", "show");
			string[] shows=output.Split("> show");
			Assert.Contains("panelPurchase", shows[1]);
			Assert.DoesNotContain("panelPurchase", shows[2]);
			Assert.DoesNotContain("panelExit", shows[2]);
			Assert.Contains("  panelExit", shows[3]);
			Assert.DoesNotContain("panelBgX", shows[3]);
			// The ad call falls in piece 2 because the Backspace that triggers it comes after the
			// second show.
			Assert.Contains("[Platform] ShowFullScreenExitSmall", shows[2]);
			Assert.DoesNotContain("panelExit", shows[4]);
			Assert.Contains("[Platform] HideFullScreenSmall", shows[3]);
		}
	}
	
	[Fact]
	public void The_exit_prompt_without_an_ad_shows_its_cross_and_its_buttons_work() {
		using(Player player=new Player()) {
			player.settings["PLATFORM_AD_READY"]="0";
			string output=player.Play("key Escape", "show", "click panelExit/buttonMoreGames", "click panelExit/buttonYes", "show");
			Assert.Contains("    panelBgX [btclose]", output);
			Assert.DoesNotContain("ShowFullScreenExitSmall", output);
			Assert.Contains("[Platform] ShowMoreGames", output);
			// Yes ends the process, so the second show is never echoed.
			Assert.Single(Regex.Matches(output, "> show"));
		}
	}
	
	[Fact]
	public void A_dialog_shows_its_bow_once_opened_and_closes_after_its_dismissal() {
		using(Player player=new Player()) {
			// The bow model appears only after 0.2 seconds. After Close the bow goes at once, but
			// the panel stays until another 0.2 seconds pass.
			string[] shows=player.Play("click buttonOnSale", "show", "wait 0.2", "show", "click panelOnSale/buttonClose", "show", "wait 0.2", "show").Split("> show");
			Assert.DoesNotContain("bow6", shows[1]);
			Assert.Contains("onSaleBows\n    bow6", shows[2]);
			Assert.Contains("panelOnSale", shows[3]);
			Assert.DoesNotContain("bow6", shows[3]);
			Assert.DoesNotContain("panelOnSale", shows[4]);
		}
	}
	
	[Fact]
	public void The_on_sale_offer_sells_its_bow_at_half_price_with_extras() {
		using(Player player=new Player().Save("coins=50000")) {
			string output=player.Play("show", "click buttonOnSale", "show", "click panelOnSale/buttonBuy", "show");
			Assert.Matches("textTime \"71:5\\d:\\d\\d\"", output);
			Assert.Contains("textCoinCost \"40000\"\n    textCoinBefore \"80000\"", output);
			string bought=Player.LastShow(output);
			Assert.Contains("buttonEquip [btshopequipx] (disabled)", bought);
			Assert.DoesNotContain("buttonOnSale", bought);
			// 50000 coins minus the 40000 half price of an 80000 bow leaves 10000.
			Assert.Equal("10000", player.Saved("coins"));
			Assert.Equal("6", player.Saved("bowEquip"));
			foreach(string extra in new[] {"bow6", "arrow4", "part0", "part1", "part2", "onSaleBuyCount"}) {
				Assert.Equal("1", player.Saved(extra));
			}
		}
	}
	
	[Fact]
	public void The_on_sale_button_is_hidden_once_the_sale_is_over_bought_or_the_bow_owned() {
		// onSaleStart at the current Unix time keeps the sale running, so the button shows. Each
		// case below adds one more save after it: a start of 0, a finished purchase or an owned
		// bow6.
		string now="onSaleStart="+System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		using(Player player=Player.Returning(now)) {
			Assert.Contains("buttonOnSale", player.Play("show"));
		}
		foreach(string saved in new[] {"onSaleStart=0", "onSaleBuyCount=1", "bow6=1"}) {
			using(Player player=Player.Returning(now, saved)) {
				Assert.DoesNotContain("buttonOnSale", player.Play("show"));
			}
		}
	}
	
	[Fact]
	public void Play_help_and_shop_open_their_scenes() {
		using(Player player=new Player()) {
			// Piece 1 holds the Level scene from Play and then the menu reloaded by Escape. Help
			// goes through the loading scene into the game scene in single mode at level 0-0.
			string output=player.Play("click buttonPlay", "show", "key Escape", "click buttonHelp", "wait 0.5", "show");
			Assert.Contains("Level\n  levelList", output.Split("> show")[1]);
			Assert.Contains("scene 1 (Menu)", output.Split("> show")[1]);
			Assert.Contains("[Platform] FlurryLogEvent 51", output);
			Assert.Contains("scene 0 (Loading) loaded\n> wait 0.5\n[host] scene 3 (Game) loaded\n[host] the game itself is not part of this code: mode Single, level 0-0", output);
			string shop=player.Play("click buttonShop", "wait 0.5", "show");
			Assert.Contains("scene 0 (Loading) loaded\n> wait 0.5\n[host] scene 2 (Level) loaded", shop);
			Assert.Contains("  shop\n    tabBow [button0]", shop);
		}
	}
}

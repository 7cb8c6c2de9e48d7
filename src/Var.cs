/// <summary>
/// 全局变量
/// </summary>
public class Var {
	
	/// <summary>
	/// Static fields here, unlike the const ones, can be reassigned at runtime and are read at each
	/// use instead of being compiled into callers.
	/// </summary>
	public static bool DEBUG = false;
	
	
	public static int DISABLE_ANDROID_SDK_LEVEL = 10;
	public static int DISABLE_MEMORY = 200;
	
	
	public const int ID_SELF = 0;
	public const int ID_OPPO = 1;

	public const int TIME_VS_ONLINE = 25;
	public const int TIME_NORMAL = 10;
	
	public const int DIALOG_LOADING = 1;

	/// <summary>
	/// The heartbeat limit of 45 sits below the lost-connection limit of 70.
	/// </summary>
	public const int TIME_HEART_BEAT_NOT_RESPONSE = 45;
	public const int TIME_LOST_CONNECTION = 70;
	
	public const int STATUS_OK = 1;
	public const int STATUS_ERROR = 0;

	public const int MAX_CONNECT_TIMES = 50;
	public const int MAX_ICON_COUNT = 7;
	public const int SCORE_COUNT = 5;

	/// <summary>
	/// Index 4 of sceneNames is "CHRISTMAS EVE", and it is the only false entry in
	/// is_scene_has_light and is_seagul_show.
	/// </summary>
	public const int SCENE_CHRISTMAS_INDEX = 4;
	
	/// <summary>
	/// Toast ids form one consecutive run from 101 to 113, kept apart from the 500-range dialog ids
	/// below.
	/// </summary>
	public const int TOAST_ID_LEAVE_IN_GAME = 101; /// 练习揭示过程中离开房间
	public const int TOAST_ID_LEAVE_AFTER_GAME = 102; /// 练习结束后离开房间
	public const int TOAST_ID_REMATCH_SEND_SUCCESS = 103;
	public const int TOAST_ID_MATCH_FAILED = 104;
	public const int TOAST_ID_CHANGE_NAME_SUCCESS = 105;
	public const int TOAST_ID_CHANGE_NAME_FAILED = 106;
	public const int TOAST_ID_SEND_MESSAGE_SUCCESS = 107;
	public const int TOAST_ID_SEND_MESSAGE_FAILED = 108;
	public const int TOAST_ID_LOGIN_SUCCESS = 109;
	public const int TOAST_ID_CONNECT_FAILED = 110;
	public const int TOAST_ID_REMATCH_REJECT = 111;
	public const int TOAST_ID_LOST_CONNECTION = 112;
	public const int TOAST_ID_NO_INTERNET_ACCESS = 113;
	
	public const int DIALOG_ORIGINAL_CHAT = 501;
	public const int DIALOG_ORIGINAL_CHANGENAME = 502;

	/// <summary>
	/// DIALOG_DISMISS_DURATIONX is 0.01 longer than DIALOG_DISMISS_DURATION, so anything timed by
	/// it ends just after a dismissal of the shorter length.
	/// </summary>
	public static float DIALOG_DISMISS_DURATION = 0.2f;
	public static float DIALOG_DISMISS_DURATIONX = 0.21f;
	public static float DIALOG_STARTUP_DURATION = 0.2f;
	
	/// <summary>
	/// PVP_TYPE_ERROR is the only negative state; the other states run from 0 to 2.
	/// </summary>
	public const int PVP_TYPE_ERROR = -1;
	public const int PVP_TYPE_NONE = 0;
	public const int PVP_TYPE_AIMING = 1;
	public const int PVP_TYPE_SHOOT = 2;
	
	/// <summary>
	/// Results start at 1, so 0 matches none of them.
	/// </summary>
	public const int PVP_RESULT_WIN = 1;
	public const int PVP_RESULT_LOSE = 2;
	public const int PVP_RESULT_DRAW = 3;
	
	public const int PVP_LEAVE_IN_GAME = 1;
	public const int PVP_LEAVE_AFTER_GAME = 2;
	public const int PVP_LEAVE_CONNECTION = 3;
	
	/// <summary>
	/// Negative, so it can never equal any of the non-negative BUTTON_ codes below.
	/// </summary>
	public const int BUTTON_ID_BACK = -100;
	
	public const int LEVEL_STAR_TOTAL = 75;
	/// <summary>
	/// These counts equal the lengths of the item tables below: 7 bow prices, 10 arrow prices, 6
	/// package and part prices, and 2 character prices.
	/// </summary>
	public const int MAX_BOWTYPE_COUNT = 7;
	public const int MAX_ARROWTYPE_COUNT = 10;
	public const int MAX_PACKAGE_COUNT = 6;
	public const int MAX_PARTS_COUNT = 6;
	public const int MAX_CHARACTER_COUNT = 2;
	/// <summary>
	/// Five entries, as many as MAX_SCENE_COUNT, starting at 0.
	/// </summary>
	public static int[] unlockCoins = new int[]{0, 20000, 40000, 60000, 80000};
	/// <summary>
	/// Seven entries rising from 100 to 300.
	/// </summary>
	public static int[] dailyReward = new int[]{100, 125, 150, 175, 205, 235, 300};
	/// <summary>
	/// coinStrings, coinDesp, coinPrices and coinCount are parallel six-entry tables: index 2 is
	/// "$9.99", "Many Coins", 9.99f and 30000. coinStrings repeats coinPrices as display text, so a
	/// price change must edit both.
	/// </summary>
	public static string[] coinStrings = new string[] {"$1.99", "$4.99", "$9.99", "$19.99", "$49.99", "$99.99"};
	public static string[] coinDesp = new string[] {"A Few Coins", "Some Coins", "Many Coins", "Small Pile of Coins", "Large Pile of Coins", "Piles of Coins"};
	public static float[] coinPrices = new float[] {1.99f,  4.99f, 9.99f, 19.99f, 49.99f, 99.99f};
	public static int[] coinCount = new int[]{5000, 13000, 30000, 65000, 170000, 350000};
	
	
	public const int BUTTON_BOW = 0;
	public const int BUTTON_ARROW = 1;
	public const int BUTTON_PART = 2;
	public const int BUTTON_CHARACTER = 3;
	/// <summary>
	/// WARN_BUY_ARROW1 (5) and WARN_BUY_ARROW_MAX (13) bound a range of nine codes, so no other
	/// WARN_ code uses 6 to 12; the online group starts at 100.
	/// </summary>
	public const int WARN_BUY_NAVIGATOR = 0;
	public const int WARN_BUY_STABILISER = 1;
	public const int WARN_TUTORIAL_OVER = 2;
	public const int WARN_DISTANCE_PROBLEM = 3;
	public const int WARN_UNLOCK_LEVEL = 4;
	public const int WARN_BUY_ARROW1 = 5;
	public const int WARN_BUY_ARROW_MAX = 13;
	public const int WARN_LEAVE_ONLINE_GAME = 100;
	public const int WARN_CONNECTING_SERVER = 101;
	public const int WARN_PLEASE_WAIT = 102;
	public const int WARN_NO_NETWORK_ACCESS = 103;
	public const int WARN_CHRISTMAS_LEVEL = 104;
	
	/// <summary>
	/// Achievement types run from 1 to 13 with no gaps, and the five scene types equal
	/// MAX_SCENE_COUNT in number.
	/// </summary>
	public const int ACHIEVEMENT_TYPE_SCENE_0 = 1;
	public const int ACHIEVEMENT_TYPE_SCENE_1 = 2;
	public const int ACHIEVEMENT_TYPE_SCENE_2 = 3;
	public const int ACHIEVEMENT_TYPE_SCENE_3 = 4;
	public const int ACHIEVEMENT_TYPE_SCENE_4 = 5;
	public const int ACHIEVEMENT_TYPE_RING8 = 6;
	public const int ACHIEVEMENT_TYPE_RING9 = 7;
	public const int ACHIEVEMENT_TYPE_RING10 = 8;
	public const int ACHIEVEMENT_TYPE_RING11 = 9;
	public const int ACHIEVEMENT_TYPE_WINS = 10;
	public const int ACHIEVEMENT_TYPE_WINS_STREAK = 11;
	public const int ACHIEVEMENT_TYPE_LEVEL = 12;
	public const int ACHIEVEMENT_TYPE_LOGIN_DAYS = 13;
	
	/// <summary>
	/// Level event codes from EVENT_LEVEL_CLICK to EVENT_LEVEL_FULLSCORE are spaced 200 apart;
	/// challenge codes step by 10 from 2000, and shop codes step by 10 from 3010.
	/// </summary>
	public const int ENENT_DAILY_LOGIN = 0;
	public const int EVENT_ONSALE_BUY = 41;
	public const int EVENT_BUTTON_RATE = 50;
	public const int EVENT_BUTTON_HELP = 51;
	public const int EVENT_BUTTON_MOREGAME = 52;
	public const int EVENT_LEVEL_CLICK = 100;
	public const int EVENT_LEVEL_COMPLETE = 300;
	public const int EVENT_LEVEL_STAR1 = 500;
	public const int EVENT_LEVEL_STAR2 = 700;
	public const int EVENT_LEVEL_STAR3 = 900;
	public const int EVENT_LEVEL_FULLSCORE = 1100;
	public const int EVENT_LEVEL_BUY_ONE_MORE = 5000;
	public const int EVENT_CHALLENGE_CLICK = 2000;
	public const int EVENT_CHALLENGE_COMPLETE = 2010;
	public const int EVENT_CHALLENGE_BUY_ONE_MORE = 2020;
	public const int EVENT_PURCHASE = 3000;
	public const int EVNET_SHOP_BOW = 3010;
	public const int EVNET_SHOP_ARROW = 3020;
	public const int EVENT_SHOP_CHARACTER = 3030;
	public const int EVENT_SHOP_PARTS = 3040;
	public const int EVENT_BUY_0 = 4000;
	public const int EVENT_BUY_1 = 4001;
	public const int EVENT_PVP_BUTTON_LOGIN = 6001;
	public const int EVENT_PVP_LOGIN_SUCCESS = 6002;
	public const int EVENT_PVP_LOGIN_FAILED = 6003;
	public const int EVENT_PVP_KICK_OFF = 6004;
	
	public static string[] sceneNames = new string[]{"PINE FOREST", "ARCHERY FIELD", "DEADLY DESERT", "RAIN FOREST", "CHRISTMAS EVE"};
	/// <summary>
	/// vsOppoNames and vsOppoNamesX list the same five names in the same order, upper case and
	/// capitalised. Five equals MAX_VS_LEVEL_COUNT and the number of challenge rows LevelLoader can
	/// hold.
	/// </summary>
	public static string[] vsOppoNames = new string[]{"GALIAZZO", "SIMON", "TOMI", "JAY", "JUSTIN"};
	public static string[] vsOppoNamesX = new string[]{"Galiazzo", "Simon", "Tomi", "Jay", "Justin"};
	public static bool[] is_scene_has_light = new bool[]{true, true, true, true, false};
	public static bool[] is_seagul_show = new bool[]{true, true, true, true, false};
	
	/// <summary>
	/// LevelLoader sizes its level, challenge and vs tables by MAX_SCENE_COUNT and
	/// MAX_LEVEL_SMALL_COUNT, so the level file can hold ids 1 to 150 (5 × 30).
	/// </summary>
	public const int MAX_VS_LEVEL_COUNT = 5;
	public const int MAX_LEVEL_BIG_COUNT = 5;
	public const int MAX_LEVEL_SMALL_COUNT = 30;
	public const int MAX_SCENE_COUNT = 5;
	/// <summary>
	/// Same length as sceneNames, starting at 0.
	/// </summary>
	public static int[] LEVEL_PASS_STAR_COUNT = new int[]{0, 50, 60, 65, 65};
	public static int BUY_COIN_COST = 1000;
	public static int BUY_ARROW_COUNT = 1;
	public static string[] tutorialText = new string[]{"Touch the Screen", "Touch the screen, and move to aim", "Release to shoot"};
	
	
	/// <summary>
	/// bowPrices, bowStability, bowNames and bowDesp line up by index; the first bow costs 0, and
	/// the last two share the top price.
	/// </summary>
	public static int[] bowPrices = new int[]{0, 2000, 12000, 25000, 40000, 80000, 80000}; /// 7
	public static int[] bowStability = new int[]{1, 2, 3, 4, 5, 6, 6}; /// 7
	public static int[] bowDistance = new int[]{30, 40, 50, 55, 60, 60, 70, 80}; /// 8
	
	public static float[] bowDistanceProgress = new float[]{0.3f, 0.4f, 0.5f, 0.55f, 0.6f, 0.7f, 0.8f}; /// 7
	/// <summary>
	/// Each entry is bowStability at the same index divided by bowStabilityMax (6): index 3 gives 4
	/// / 6 = 0.6667.
	/// </summary>
	public static float[] bowStabilityProgress = new float[]{0.16666666666666666666666666666667f, 0.33333f, 0.5f, 0.6666666666f, 0.8333333f, 1.0f, 1.0f}; /// 7
	public static float[] bowAimSpeedRatio = new float[]{1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.6f}; /// 8
	public static int bowStabilityMax = 6;
	
	public static string[] bowNames = new string[]{"Aluminum composite", "Golden recurve", "Alloy composite", "Carbon composite", "Golden composite", "Niello composite", "Deluxe Christmas"}; /// 7
	/// <summary>
	/// The descriptions use bracketed hex tags to colour spans, each closed by [-].
	/// </summary>
	public static string[] bowDesp = new string[]{
		"Entry-level Bow\n\nIt is made of lightweight material with less power and stability\n\n[ff8800]Easy to learn but hard to get high score[-]\n\n[00ff00]Available: Permanent[-]",
		"Newbie-level bow\n\nGold is added to make it more powerful and stable \n\n[ff8800]Easy to learn but hard to get high score[-]\n\n[00ff00]Available: Permanent",
		"Foundation-level bow\n\nIt is made of multicomponent alloys to make it lighter and more powerful. The power and stability have improved a lot.\n\n[ff8800]A little hard to learn, but easier to get high score[-]\n\n[00ff00]Available: Permanent[-]",
		"Advanced-level bow\n\nCarbon is added to make it lighter and more powerful. The power and stability have improved a lot.\n\n[ff8800]A little hard to learn, but easy to get high score[-]\n\n[00ff00]Available: Permanent[-]",
		"Master-level bow\n\nIt is made of the mixture of gold and alloy to make it lighter and powerful. The power and stability have improved a lot.\n\n[ff8800]Very hard to learn, but very easy to get high score[-]\n\n[00ff00]Available: Permanent [-]",
		"Top-level bow\n\nNiello is added to make it lighter and powerful. The power and stability have improved a lot.\n\n[ff8800]Extremrely hard to learn, but very easy to get high score[-]\n\n[00ff00]Available: Permanent [-]",
		"Christmas bow\n\nDesigned for Christmas night. The power and stability reached its maximum.\n\n[ff8800]Extremrely hard to learn, but very easy to get high score[-]\n\n[00ff00]Available: Permanent [-]",
	}; /// 7
	
	public static int arrowStabilityMax = 5;
	public static int[] arrowPrices = new int[]{0, 200, 300, 500, 600, 700, 900, 1000, 950, 1225}; /// 10
	/// <summary>
	/// arrowStabilityProgress is arrowStability divided by arrowStabilityMax (5), so 3.5 gives 0.7.
	/// The minus values in arrowWarnTips and arrowDesp repeat arrowStability at the same index, so
	/// a stability change needs both texts edited too.
	/// </summary>
	public static float[] arrowStability = new float[]{0, 1, 2, 3, 3.5f, 4, 4.5f, 5, 4.5f, 5}; /// 10
	public static float[] arrowStabilityProgress = new float[]{0, 0.2f, 0.4f, 0.6f, 0.7f, 0.8f, 0.9f, 1f, 0.9f, 1f}; /// 10
	/// <summary>
	/// Index 0 is empty, matching the zero stability and the "Function: None" text of the first
	/// arrow.
	/// </summary>
	public static string[] arrowWarnTips = new string[] {
		string.Empty,
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-1[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-2[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-3[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-3.5[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4.5[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-5[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-4.5[-]",
		"[00ff00]Function:Wind speed effects on arrow[-] [ffbb00]-5[-]",
	};
	public static string[] arrowNames = new string[]{"Black bamboo", "Mulberry wood", "Elmwood", "Alloy arrow", "Carbon", "Meteor", "Hooked arrow", "Mechanical", "Golden Hook", "Christmas Phantom"}; /// 10
	public static string[] arrowDesp = new string[]{
		"It is prone to be affected by the wind and has poor accuracy due to its poor hardness and light weight\n\n[00ff00]Function: None\n\nAvailable: Permanent [-]",
		"It is prone to be affected by wind and has poor accuracy, because it is straight, lightweight and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-1[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hard to be affected by wind and has high accuracy, because it is hard, heavy and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-2[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hard to be affected by wind and has higher accuracy, because it is hard, heavy and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-3[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-3.5[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-4[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-4.5[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is hardly to be affected by wind and has the highest accuracy, because it is very hard, heavy, stable and warp-proof\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-5[-]\n\n[00ff00]Available: 1 Match[-]",
		"It is too fast to be noticed, everyone can only see a golden flash. It is hardly to be affected by wind and has the super high accuracy.\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-4.5[-]\n\n[00ff00]Available: 1 Match[-]",
		"You have only one chance to own it in a year. It is said that this arrow will bring people happiness and peace when it comes out. It has the highest accuracy and stability, nothing can stop it.\n\n[00ff00]Function:\nWind speed effects on arrow[-] [ffbb00]-5[-]\n\n[00ff00]Available: 1 Match[-]",
	}; /// 10
	
	/// <summary>
	/// partNames, partDesp and partsPrices hold six entries each, the same count as the
	/// EQUIP_*_INDEX values 0 to 5 and MAX_PARTS_COUNT.
	/// </summary>
	public static string[] partNames = new string[]{"Quiver", "Bow sight", "Stabilisers", " Flamestrike", "Sky Lighting", "Light of Woods"}; /// 6
	public static string[] partDesp = new string[]{
		"Quiver will increase the initial amount of arrows. You can upgrade it with coins.\n\n[00ff00]Function:[-]\n[00ff00]Lv.1: The initial arrow[-] [ffbb00]+1[-]\n[00ff00]Lv.2: The initial arrow[-] [ffbb00]+2[-]\n[00ff00]Lv.3: The initial arrow[-] [ffbb00]+3[-]\n[00ff00]Lv.4: The initial arrow[-] [ffbb00]+4[-]\n[00ff00]Lv.5: The initial arrow[-] [ffbb00]+5[-]\n\n[00ff00]Available: Permanent[-]",
		"Bow sight will help you shoot the bull's eye,but no longer award extra arrows.\n\n[00ff00]Function:\nThe score[-] [ffbb00]=10[-]\n\n[00ff00]Available: 1 shot[-]",
		"Stabiliser will increase the stability of bow while shooting to get higher score.\n\n[00ff00]Function:\nBow stability [-] [ffbb00]+1[-]\n\n[00ff00]Available: 1 shot[-]",
		"Make you full of desire to fight.",
		"It looks like boundless blue sky. ",
		"It is fresh and full of vitality.",
	};
	/// 6
	public static int[] partsPrices = new int[]{0, 1000, 500, 3000, 4000, 5000};
	
	
	/// <summary>
	/// Six consecutive indices from 0 to 5; arrowPackagePrices below also has six entries, equal to
	/// MAX_PACKAGE_COUNT, starting at 0.
	/// </summary>
	public const int EQUIP_ARROW_PACKAGE_INDEX = 0;
	public const int EQUIP_NAVIGATOR_INDEX = 1;
	public const int EQUIP_STABILITY_INDEX = 2;
	public const int EQUIP_PARTICLE_A_INDEX = 3;
	public const int EQUIP_PARTICLE_B_INDEX = 4;
	public const int EQUIP_PARTICLE_C_INDEX = 5;
	/// 6
	public static int[] arrowPackagePrices = new int[]{0, 3000, 10000, 20000, 40000, 60000};
	
	
	/// <summary>
	/// characterNames, characterDesp and characterPrices hold two entries each, as
	/// MAX_CHARACTER_COUNT, and the first character costs 0.
	/// </summary>
	public static string[] characterNames = new string[]{"JAY", "RIERA"};
	public static string[] characterDesp = new string[]{"Jay used to serve in the army. And he aspires to be a professional archer because of the zeal for archery.", "Riera looks attactive. Her dream is to become a professional archer due to the zeal for archery."};
	public static int[] characterPrices = new int[]{
		0,
		20000,
	};
	
	
	public const int VS_UNLOCK_LEVEL = 9;
	
	public const int RATE_LEVEL = 4;
}

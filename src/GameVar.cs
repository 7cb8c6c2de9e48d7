using System;
using UnityEngine;

/// <summary>
/// The player's settings and data, kept in PlayerPrefs, and the current round's choices. Bow 0,
/// arrow 0 and character 0 are the player's from the start.
/// </summary>
public class GameVar {
	/// <summary>
	/// Coins that a new player starts with.
	/// </summary>
	public const int START_COINS=2000;
	/// <summary>
	/// The bow that the on-sale offer sells at half price.
	/// </summary>
	public const int ON_SALE_BOW_INDEX=6;
	/// <summary>
	/// Seconds that the on-sale offer lasts from the first launch: three days.
	/// </summary>
	public const long ON_SALE_SECONDS=3*24*3600;
	/// <summary>
	/// Coins that each player stakes on an online match; the winner takes both.
	/// </summary>
	public const int EntryFee=100;
	public const int RewardCoin=2*EntryFee;
	
	public static bool isFirstOpen;
	public static int levelBig;
	public static int levelSmall;
	public static GameMode gameMode;
	static bool inited;
	
	/// <summary>
	/// Once a run. The first launch is the one that finds no launch saved; it starts the sale.
	/// </summary>
	public static void init() {
		if(inited) {
			return;
		}
		inited=true;
		isFirstOpen=PlayerPrefs.GetInt("opened", 0)==0;
		if(isFirstOpen) {
			PlayerPrefs.SetInt("opened", 1);
			PlayerPrefs.SetInt("onSaleStart", (int)Now());
		}
	}
	
	static long Now() {
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}
	
	static int Today() {
		return (int)(DateTime.Today-new DateTime(1970, 1, 1)).TotalDays;
	}
	
	static bool GetBool(string key, bool defaultValue) {
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0)==1;
	}
	
	static void SetBool(string key, bool value) {
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
	
	public static int GetUserCoins() {
		return PlayerPrefs.GetInt("coins", START_COINS);
	}
	
	public static void AddUserCoins(int coins) {
		PlayerPrefs.SetInt("coins", GetUserCoins()+coins);
	}
	
	public static bool GetSoundOn() {
		return GetBool("soundOn", true);
	}
	
	public static void SetSoundOn(bool soundOn) {
		SetBool("soundOn", soundOn);
	}
	
	public static bool GetMusicOn() {
		return GetBool("musicOn", true);
	}
	
	public static void SetMusicOn(bool musicOn) {
		SetBool("musicOn", musicOn);
	}
	
	public static bool IsSnowOn() {
		return GetBool("snowOn", true);
	}
	
	public static void SetIsSnowOn(bool snowOn) {
		SetBool("snowOn", snowOn);
	}
	
	public static void SetIsSnowButtonClicked() {
		SetBool("snowButtonClicked", true);
	}
	
	/// <summary>
	/// True once the player has seen more games, which clears the badge.
	/// </summary>
	public static bool IsMoreGameNotification() {
		return GetBool("moreGameNotification", false);
	}
	
	public static void SetMoreGameNotification() {
		SetBool("moreGameNotification", true);
	}
	
	/// <summary>
	/// Today's place in the run of consecutive days, 0 after a missed day, or -1 once today's
	/// bonus is collected.
	/// </summary>
	public static int GetBonusCount() {
		int lastDay=PlayerPrefs.GetInt("bonusDay", -1);
		if(lastDay==Today()) {
			return -1;
		}
		if(lastDay==Today()-1) {
			return (GetBonusIndex()+1)%Var.dailyReward.Length;
		}
		return 0;
	}
	
	/// <summary>
	/// The day of the run whose bonus was collected last.
	/// </summary>
	public static int GetBonusIndex() {
		return PlayerPrefs.GetInt("bonusIndex", 0);
	}
	
	public static void SetBonusCollected(int dayIndex) {
		PlayerPrefs.SetInt("bonusDay", Today());
		PlayerPrefs.SetInt("bonusIndex", dayIndex);
	}
	
	public static int GetOnSaleBowIndex() {
		return ON_SALE_BOW_INDEX;
	}
	
	/// <summary>
	/// Seconds left of the sale; below 0 once it is over.
	/// </summary>
	public static long GetTimeOnSaleLeft() {
		return PlayerPrefs.GetInt("onSaleStart", 0)+ON_SALE_SECONDS-Now();
	}
	
	public static int GetOnSaleBuyCount() {
		return PlayerPrefs.GetInt("onSaleBuyCount", 0);
	}
	
	public static void SetOnSaleBuyCount(int count) {
		PlayerPrefs.SetInt("onSaleBuyCount", count);
	}
	
	/// <summary>
	/// Type 0 bow, 1 arrow, 2 part, 3 character. A cost above 0 pays and adds the item: a bow or
	/// character owned, Var.BUY_ARROW_COUNT more arrows, the quiver one level up, another part
	/// status 1. A cost of 0 equips an arrow, or gives a part status 2.
	/// </summary>
	public static void ShoppingBuy(int type, int index, int cost) {
		if(cost>0) {
			AddUserCoins(-cost);
			switch(type) {
			case Var.BUTTON_BOW:
				SetBool("bow"+index, true);
				break;
			case Var.BUTTON_ARROW:
				SetEquipStatus(type, index, GetArrowStatus(index)+Var.BUY_ARROW_COUNT);
				break;
			case Var.BUTTON_PART:
				SetEquipStatus(type, index, index==Var.EQUIP_ARROW_PACKAGE_INDEX ? GetPartsStatus(index)+1 : 1);
				break;
			case Var.BUTTON_CHARACTER:
				SetBool("character"+index, true);
				break;
			}
		} else if(type==Var.BUTTON_ARROW) {
			PlayerPrefs.SetInt("arrowEquip", index);
		} else if(type==Var.BUTTON_PART) {
			SetEquipStatus(type, index, 2);
		}
	}
	
	/// <summary>
	/// Type 0 equips a bow, 3 a character.
	/// </summary>
	public static void SetShopEquip(int type, int index) {
		PlayerPrefs.SetInt(type==Var.BUTTON_BOW ? "bowEquip" : "characterEquip", index);
	}
	
	/// <summary>
	/// Type 1 sets an arrow's count, 2 a part's status.
	/// </summary>
	public static void SetEquipStatus(int type, int index, int status) {
		PlayerPrefs.SetInt((type==Var.BUTTON_ARROW ? "arrow" : "part")+index, status);
	}
	
	public static bool GetBowsBuyStatus(int index) {
		return index==0 || GetBool("bow"+index, false);
	}
	
	public static int GetBowEquipIndex() {
		return PlayerPrefs.GetInt("bowEquip", 0);
	}
	
	public static int GetArrowStatus(int index) {
		return PlayerPrefs.GetInt("arrow"+index, 0);
	}
	
	public static int GetArrowIndex() {
		return PlayerPrefs.GetInt("arrowEquip", 0);
	}
	
	/// <summary>
	/// The quiver's level; for another part 0 not owned, 1 owned, 2 equipped.
	/// </summary>
	public static int GetPartsStatus(int index) {
		return PlayerPrefs.GetInt("part"+index, 0);
	}
	
	public static bool GetCharacterStatus(int index) {
		return index==0 || GetBool("character"+index, false);
	}
	
	public static int GetCharacterIndex() {
		return PlayerPrefs.GetInt("characterEquip", 0);
	}
}

/*
 * Plays the matchmaking sequence before a versus-online game. While the opponent wheel spins,
 * elapsed seconds are shown, and after 58 seconds the scene backs out with a toast. When the wheel
 * reports OVER, the wheel fades out, the opponent's panel fades in, and 0.4 s later the reward
 * coins appear. The scene then switches to the game after timeCoinLast seconds. In ItemManager,
 * index 0 is the local player and index 1 is the opponent.
 */
using UnityEngine;

public class MatchingScene : MonoBehaviour {
	
	private const int STATE_ROLLING = 1;
	private const int STATE_SHOW_OPPO = 2;
	private const int STATE_SHOW_MONEY = 3;
	
	public LevelScene levelScene;
	public VsOnlineStageManager vsOnlineScene;
	public Wheel oppoWheel;
	public GameObject playerMine;
	UISprite playerHeadA;
	UILabel playerLevelA;
	UILabel playerNameA;
	UILabel playerCoinA;
	public GameObject playerOppo;
	UILabel playerLevelB;
	UILabel playerNameB;
	UILabel playerCoinB;
	public GameObject rewardObject;
	GameObject rewardLight;
	CoinEffect coinEffect;
	public UISprite spriteCountingDown;
	public UILabel textCountingDown;
	
	int oppo_icon_index=-1;
	int state;
	float time;
	float totalTime;
	/// <summary>
	/// Length of the coin phase in seconds; the reward light turns on 0.5 s before it ends.
	/// </summary>
	float timeCoinLast=2.1f;
	
	
	/// <summary>
	/// Takes the opponent's icon index from ItemManager and hands it to the wheel. ShowPlayerOppo
	/// later uses the same stored index, so the opponent's head sprite matches what the wheel
	/// shows. Until this runs the index stays -1.
	/// </summary>
	public void ShowResult() {
		oppo_icon_index=ItemManager.Instance().GetIconIndex(1);
		oppoWheel.SetResult(oppo_icon_index);
	}
	
	/// <summary>
	/// Child lookups go by path, so renaming these children under the player or reward objects
	/// breaks Awake.
	/// </summary>
	void Awake() {
		playerHeadA=playerMine.transform.Find("playerHead/head").GetComponent<UISprite>();
		playerLevelA=playerMine.transform.Find("playerLevel").GetComponent<UILabel>();
		playerLevelB=playerOppo.transform.Find("playerLevel").GetComponent<UILabel>();
		playerNameA=playerMine.transform.Find("playerName").GetComponent<UILabel>();
		playerNameB=playerOppo.transform.Find("playerName").GetComponent<UILabel>();
		playerCoinA=playerMine.transform.Find("playerCoin").GetComponent<UILabel>();
		playerCoinB=playerOppo.transform.Find("playerCoin").GetComponent<UILabel>();
		rewardLight=rewardObject.transform.Find("light").gameObject;
		coinEffect=rewardObject.transform.GetComponent<CoinEffect>();
	}
	
	
	/// <summary>
	/// Fills the local player's panel and restarts the sequence from rolling each time the object
	/// is enabled.
	/// </summary>
	void OnEnable() {
		playerHeadA.spriteName="head"+ItemManager.Instance().GetIconIndex(0);
		playerHeadA.MakePixelPerfect();
		playerLevelA.text="Lv."+ItemManager.Instance().GetLevel(0);
		playerNameA.text=""+ItemManager.Instance().GetName(0);
		playerCoinA.text="*"+GameVar.EntryFee;
		
		coinEffect.Init(false,GameVar.RewardCoin,2.5f,true,playerMine.transform,playerOppo.transform,true,true);
		ChangeState(STATE_ROLLING);
	}
	
	/// <summary>
	/// STATE_SHOW_OPPO has no branch here, so nothing happens until the invoked ShowMoneyEffect
	/// switches to the coin phase.
	/// </summary>
	void Update() {
		if(state==STATE_ROLLING) {
			if(oppoWheel.GetState()==WheelState.OVER) {
    			ChangeState(STATE_SHOW_OPPO);
			} else {
				time+=Time.deltaTime;
				if(time>58) {
					Platform.ShowToast(Var.TOAST_ID_MATCH_FAILED);//connect timeout
					vsOnlineScene.OnButtonClick(Var.BUTTON_ID_BACK);
				}
			}
			
			ShowTimeCountingDown();
		} else if(state==STATE_SHOW_MONEY) {
			totalTime+=Time.deltaTime;
			if(totalTime>timeCoinLast) {
				GameHelper.GotoGameScene(GameMode.VsOnline);
			} else {
				// The light turns on when totalTime reaches timeCoinLast minus 0.5. For example,
				// with 2.1 the light shows at 1.6 s, and the game scene loads after 2.1 s.
				float timePopLight=totalTime/(timeCoinLast-0.5f);
				if(timePopLight>=1 && !rewardLight.active) {
					rewardLight.SetActiveRecursively(true);	
				}
			}
		}
	}
	
	/// <summary>
	/// Resets the elapsed time, so the timeout and the counter label start from zero in each state.
	/// </summary>
	void ChangeState(int state) {
		this.state=state;
		time=0;
		if(state==STATE_ROLLING) {
			oppoWheel.StartRolling(18000000f,0,2);
			oppoWheel.GetComponent<TweenAlpha>().enabled=false;
			oppoWheel.GetComponent<UITexture>().alpha=1;
			
			playerOppo.SetActiveRecursively(false);
			rewardObject.SetActiveRecursively(false);
			
			spriteCountingDown.gameObject.SetActiveRecursively(true);
		} else if(state==STATE_SHOW_OPPO) {
			spriteCountingDown.gameObject.SetActiveRecursively(false);
			ShowPlayerOppo();
		}
	}
	
	/// <summary>
	/// Shows elapsed whole seconds, counting up, not time remaining.
	/// </summary>
	void ShowTimeCountingDown() {
		textCountingDown.text=Utils.FormatTimeInt((int)time);
	}
	
	/// <summary>
	/// The wheel fades from 1 to 0 while the opponent panel fades from 0 to 1, both over 0.4 s. The
	/// panel's alpha is set to 0 before its tween starts so it doesn't flash at full opacity. The
	/// Invoke delay equals the fade time, so the coins appear once the panel is fully visible.
	/// </summary>
	void ShowPlayerOppo() {
		TweenAlpha ta=oppoWheel.GetComponent<TweenAlpha>();
		ta.from=1;
		ta.to=0;
		ta.duration=0.4f;
		ta.ResetToBeginning();
		ta.PlayForward();
		
		playerOppo.gameObject.SetActiveRecursively(true);
		playerOppo.GetComponent<UIWidget>().alpha=0;
		
		UISprite playerHeadB=playerOppo.transform.Find("playerHead/head").GetComponent<UISprite>();
		playerHeadB.spriteName="head"+oppo_icon_index;
		playerHeadB.MakePixelPerfect();
		playerLevelB.text="Lv."+ItemManager.Instance().GetLevel(1);
		playerNameB.text=ItemManager.Instance().GetName(1);
		playerCoinB.text="*"+GameVar.EntryFee;
		TweenAlpha ta2=playerOppo.GetComponent<TweenAlpha>();
		ta2.from=0;
		ta2.to=1;
		ta2.duration=0.4f;
		ta2.ResetToBeginning();
		ta2.PlayForward();
		Invoke("ShowMoneyEffect",0.4f);
	}
	
	/// <summary>
	/// Sets state directly instead of through ChangeState, so time is not reset here.
	/// </summary>
	public void ShowMoneyEffect() {
		rewardObject.SetActiveRecursively(true);
		rewardLight.SetActiveRecursively(false);
	 	state=STATE_SHOW_MONEY;
	}
}

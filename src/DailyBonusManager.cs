using UnityEngine;

/// <summary>
/// The daily bonus panel: the seven days of Var.dailyReward, today's marked.
/// </summary>
public class DailyBonusManager : MonoBehaviour {
	public UILabel[] textDays;
	
	/// <summary>
	/// For a day index of 0 or more, adds that day's coins and records today as collected.
	/// </summary>
	public void Init(int dayIndex) {
		for(int i=0;i<textDays.Length;i++) {
			textDays[i].text="Day "+(i+1)+" *"+Var.dailyReward[i];
			if(i==dayIndex) {
				textDays[i].text="[ffbb00]"+textDays[i].text+"[-]";
			}
		}
		if(dayIndex>=0) {
			GameVar.AddUserCoins(Var.dailyReward[dayIndex]);
			GameVar.SetBonusCollected(dayIndex);
		}
	}
}

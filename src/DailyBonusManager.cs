using UnityEngine;

/// <summary>
/// The daily bonus panel: the seven days of Var.dailyReward, today's marked.
/// </summary>
public class DailyBonusManager : MonoBehaviour {
	public UILabel[] textDays;
	
	/// <summary>
	/// For a day index of 0 or more, adds that day's coins and records today as collected; -1, today's
	/// already collected, marks the day recorded.
	/// </summary>
	public void Init(int dayIndex) {
		int today=dayIndex>=0 ? dayIndex : GameVar.GetBonusIndex();
		for(int i=0;i<textDays.Length;i++) {
			textDays[i].text="Day "+(i+1)+" *"+Var.dailyReward[i];
			if(i==today) {
				textDays[i].text="[ffbb00]"+textDays[i].text+"[-]";
			}
		}
		if(dayIndex>=0) {
			GameVar.AddUserCoins(Var.dailyReward[dayIndex]);
			GameVar.SetBonusCollected(dayIndex);
		}
	}
}

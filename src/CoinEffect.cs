using UnityEngine;

/// <summary>
/// The reward coins: a label that counts up to them over the given seconds while its object is
/// active.
/// </summary>
public class CoinEffect : MonoBehaviour {
	public UILabel textCoin;
	int coinCount;
	float duration;
	bool countUp;
	float time;
	
	/// <summary>
	/// The flags and the two players' places only steer the flying coins of the art.
	/// </summary>
	public void Init(bool reverse, int coinCount, float duration, bool countUp, Transform from, Transform to, bool showFrom, bool showTo) {
		this.coinCount=coinCount;
		this.duration=duration;
		this.countUp=countUp;
		time=0;
	}
	
	void Update() {
		time+=Time.deltaTime;
		float shown=countUp ? Mathf.Clamp(time/duration, 0, 1) : 1;
		textCoin.text="*"+(int)(coinCount*shown);
	}
}

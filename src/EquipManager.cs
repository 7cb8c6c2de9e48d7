using UnityEngine;

/// <summary>
/// A shop page's figures: the item's name and up to three progress bars filled for the item.
/// </summary>
public class EquipManager : MonoBehaviour {
	public UILabel textName;
	public UISprite[] progressSprites;
	string[] names;
	float[][] amounts;
	
	public void SetTextNames(string[] names) {
		this.names=names;
	}
	
	public void SetProgressSpriteAmount(float[] first, float[] second, float[] third) {
		amounts=new float[][] {first, second, third};
	}
	
	public void SetIndex(int index) {
		textName.text=names[index];
		for(int i=0;i<progressSprites.Length;i++) {
			progressSprites[i].fillAmount=amounts[i][index];
		}
	}
}

using UnityEngine;

/// <summary>
/// The shop's part model: shows itself and the chosen part; the status changes nothing in it.
/// </summary>
public class ShopPartShowManager : MonoBehaviour {
	public GameObject[] parts;
	
	public void ShowPart(int index, int status) {
		gameObject.SetActiveRecursively(true);
		for(int i=0;i<parts.Length;i++) {
			parts[i].SetActiveRecursively(i==index);
		}
	}
}

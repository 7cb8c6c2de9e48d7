using UnityEngine;

/// <summary>
/// Hides the parts that a character model carries only in a match.
/// </summary>
public class PlayerPartHider : MonoBehaviour {
	public GameObject[] parts;
	
	public void HideParts() {
		foreach(GameObject part in parts) {
			part.SetActiveRecursively(false);
		}
	}
}

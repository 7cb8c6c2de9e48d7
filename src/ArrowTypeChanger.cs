using UnityEngine;

/// <summary>
/// Shows one of its models at a time.
/// </summary>
public class ArrowTypeChanger : MonoBehaviour {
	public GameObject[] models;
	
	/// <summary>
	/// Shows the index-th model if visible, hides the others, and returns it.
	/// </summary>
	public GameObject ChangeArrow(int index, bool visible) {
		for(int i=0;i<models.Length;i++) {
			models[i].SetActiveRecursively(visible && i==index);
		}
		return models[index];
	}
}

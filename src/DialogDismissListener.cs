using UnityEngine;

/// <summary>
/// A dialog's opening and closing: Var.DIALOG_STARTUP_DURATION after it opens, OnFinished is sent
/// to its object; Dismiss plays the closing for Var.DIALOG_DISMISS_DURATION, then deactivates it.
/// </summary>
public class DialogDismissListener : MonoBehaviour {
	bool dismissing;
	
	void OnEnable() {
		Invoke("Opened", Var.DIALOG_STARTUP_DURATION);
	}
	
	void Opened() {
		gameObject.SendMessage("OnFinished");
	}
	
	public void Dismiss() {
		dismissing=true;
		Invoke("Dismissed", Var.DIALOG_DISMISS_DURATION);
	}
	
	void Dismissed() {
		dismissing=false;
		gameObject.SetActiveRecursively(false);
	}
	
	public bool IsDismissing() {
		return dismissing;
	}
}

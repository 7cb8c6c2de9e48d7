/// <summary>
/// Told the id that GameHelper.InitButtonClickListener gave a button when that button is clicked.
/// </summary>
public interface OnButtonClickListener {
	void OnButtonClick(int buttonId);
}

/// <summary>
/// The mode that GameHelper.GotoGameScene stores in GameVar.gameMode for scene 3.
/// </summary>
public enum GameMode {
	Single,
	VsOnline,
}

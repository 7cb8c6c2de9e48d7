using UnityEngine;

/// <summary>
/// Connects and logs in to the game server with the menu's connecting dialog shown meanwhile, and
/// hands the server's answers on, on the main thread, from an object kept across scenes.
/// </summary>
public class NetManager : MonoBehaviour {
	static NetManager instance;
	VsOnlineStageManager stage;
	
	public static NetManager Instance() {
		if(instance==null) {
			GameObject go=new GameObject("NetManager");
			go.AddComponent<SceneNotDispose>();
			instance=go.AddComponent<NetManager>();
		}
		return instance;
	}
	
	public void Connect(bool showDialog) {
		if(showDialog) {
			MenuScene menuScene=GameHelper.getInstance().GetMenuScene();
			menuScene.is_showing_connecting=true;
			menuScene.ShowDialog(Var.DIALOG_LOADING);
		}
		NetConnect.Instance().Connect();
	}
	
	/// <summary>
	/// Asks the server for an opponent; the answer reaches the stage's matching screen.
	/// </summary>
	public void Match(VsOnlineStageManager stage) {
		this.stage=stage;
		NetConnect.Instance().Send("match");
	}
	
	/// <summary>
	/// "login uid name level icon" gives the player, after which the menu goes on to the match;
	/// "match name level icon" gives the opponent; "closed" while connecting is a failed connect.
	/// </summary>
	void Update() {
		string message;
		while((message=NetConnect.Instance().messages.Dequeue())!=null) {
			string[] parts=message.Split(' ');
			MenuScene menuScene=GameHelper.getInstance().GetMenuScene();
			if(parts[0]=="login") {
				ItemManager.Instance().SetUniqueId(parts[1]);
				ItemManager.Instance().SetPlayer(Var.ID_SELF, parts[2], int.Parse(parts[3]), int.Parse(parts[4]));
				menuScene.is_showing_connecting=false;
			} else if(parts[0]=="match") {
				ItemManager.Instance().SetPlayer(Var.ID_OPPO, parts[1], int.Parse(parts[2]), int.Parse(parts[3]));
				stage.matchingScene.ShowResult();
			} else if(parts[0]=="closed" && menuScene.is_showing_connecting) {
				menuScene.is_showing_connecting=false;
				menuScene.ShowPanel(MenuScene.DIALOG_WARNING, false);
				Platform.ShowToast(Var.TOAST_ID_CONNECT_FAILED);
			}
		}
	}
}

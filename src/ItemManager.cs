/// <summary>
/// The two players of an online match, Var.ID_SELF and Var.ID_OPPO, as the server gave them.
/// </summary>
public class ItemManager {
	static ItemManager instance;
	string uniqueId;
	string[] names=new string[2];
	int[] levels=new int[2];
	int[] iconIndexes=new int[2];
	
	public static ItemManager Instance() {
		if(instance==null) {
			instance=new ItemManager();
		}
		return instance;
	}
	
	public string GetUniqueId() {
		return uniqueId;
	}
	
	public void SetUniqueId(string uniqueId) {
		this.uniqueId=uniqueId;
	}
	
	public void SetPlayer(int id, string name, int level, int iconIndex) {
		names[id]=name;
		levels[id]=level;
		iconIndexes[id]=iconIndex;
	}
	
	public int GetIconIndex(int id) {
		return iconIndexes[id];
	}
	
	public int GetLevel(int id) {
		return levels[id];
	}
	
	public string GetName(int id) {
		return names[id];
	}
}

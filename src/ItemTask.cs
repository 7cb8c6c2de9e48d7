/// <summary>
/// One achievement from the task file; id is id_big * 100 + id_small.
/// </summary>
public class ItemTask {
	public int id;
	public int id_big;
	public int id_small;
	public int icon_index;
	public int count;
	public int reward;
	public string desp;
	public string name;
}

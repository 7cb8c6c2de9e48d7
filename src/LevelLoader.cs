/*
 * Parses four bundled comma-separated text resources (challenge, vs, level and task) into static
 * tables the first time LoadLevels runs, then serves them through lookup methods. LoadLevels must
 * run before getLevel, GetChallengeLevel, GetAchievement or VsMin/VsMax are read; until then those
 * return null or zeros. In every file the first line is skipped as a header and the piece after
 * the final line break is dropped. Fields are read by fixed column position, so moving a column in
 * a file changes which value lands in which field.
 */
using System;
using UnityEngine;

public class LevelLoader
{
	/// <summary>
	/// Set at the start of LoadLevels, before any parsing, so later calls return at once even if an
	/// earlier parse threw partway through.
	/// </summary>
	private static bool levelLoaded = false;
	
	/// <summary>
	/// Indexed [scene, level within scene]; a slot stays null when no level row carries its id.
	/// </summary>
	private static DataLevel[,] datas = new DataLevel[Var.MAX_SCENE_COUNT, Var.MAX_LEVEL_SMALL_COUNT];
	/// <summary>
	/// Filled in challenge row order: the first data row goes to index 0.
	/// </summary>
	private static DataLevel[] challengeLevel = new DataLevel[Var.MAX_SCENE_COUNT];
	
	public const int MAP_TYPE_NORMAL = 0;
	public const int MAP_TYPE_REWARD = 1;
	public const int MAP_TYPE_GIFT = 2;
	
	public const int TARGET_TYPE_STATIC = 0;
	public const int TARGET_TYPE_DYNAMIC = 1;
	
	/// <summary>
	/// Indexed [vs row, stat 0..6]; stat k has its minimum in VsMin and its maximum in VsMax at the
	/// same index. All zeros until LoadLevels runs.
	/// </summary>
	public static float[,] VsMin = new float[Var.MAX_SCENE_COUNT, 7];
	public static float[,] VsMax = new float[Var.MAX_SCENE_COUNT, 7];
	
    /// <summary>
    /// Packed from index 0; slots after the last filled row stay null. Null before LoadLevels.
    /// </summary>
    static public ItemTask[] taskList;
	/// <summary>
	/// Linear scan by combined id; returns the first match, so a duplicate id hides later rows.
	/// Returns null before loading or when nothing matches.
	/// </summary>
	public static ItemTask GetAchievement(int id)
	{
		if (taskList == null) {
			return null;
		}
		for (int index=0; index<taskList.Length; ++index) {
			if (taskList[index] == null) {
				continue;
			}
			if (taskList[index].id == id) {
				return taskList[index];
			}
		}
		return null;
	}
	
	
	/// <summary>
	/// Each out-of-range index is replaced by 0 on its own, so (2, 99) returns scene 2's first
	/// level instead of throwing. The result is null if no row filled that slot.
	/// </summary>
	public static DataLevel getLevel(int levelBig, int levelSmall)
	{
		if (levelBig < 0 || levelBig >= Var.MAX_SCENE_COUNT) {
			levelBig = 0;
		}
		
		if (levelSmall < 0 || levelSmall >= Var.MAX_LEVEL_SMALL_COUNT) {
			levelSmall = 0;
		}
		return datas[levelBig, levelSmall];
	}
	
	/// <summary>
	/// Out-of-range indices fall back to the first challenge level instead of throwing.
	/// </summary>
	public static DataLevel GetChallengeLevel(int oppoIndex) {
		if (oppoIndex < 0 || oppoIndex >= Var.MAX_SCENE_COUNT) {
			return challengeLevel[0];
		}
		return challengeLevel[oppoIndex];
	}
	
	public static void LoadLevels()
	{
		if (levelLoaded) {
			return;
		}
		levelLoaded = true;
		
		/// challenge
		TextAsset textAssetChallenge = Resources.Load("challenge", typeof(TextAsset)) as TextAsset;
		// Split on '\n' first; a single piece means the text has no LF, so it is split again on
		// '\r'. The count is pieces minus one, which drops the text after the final line break.
		string[] linesChallenge = textAssetChallenge.text.Split('\n');
		int linesChallengeCount = linesChallenge.Length-1;
		if (linesChallengeCount <= 0) {
			linesChallenge = textAssetChallenge.text.Split('\r');
			linesChallengeCount = linesChallenge.Length-1;
		}
		string[][] resChallenge = new string[linesChallengeCount][];
		
		// Row 0 is the header. Data row a goes to slot a-1, so the file can hold at most
		// MAX_SCENE_COUNT data rows before the index runs past the array.
		for (int a=1; a<linesChallengeCount; a++) {
			resChallenge[a] = linesChallenge[a].Split(',');
			challengeLevel[a-1] = new DataLevel();
			challengeLevel[a-1].scoreTarget = int.Parse(resChallenge[a][1]);
			challengeLevel[a-1].arrowCount = int.Parse(resChallenge[a][2]);
			challengeLevel[a-1].airSpeedMin = float.Parse(resChallenge[a][3]);
			challengeLevel[a-1].airSpeedMax = float.Parse(resChallenge[a][4]);
			challengeLevel[a-1].targetType = int.Parse(resChallenge[a][5]);
			challengeLevel[a-1].targetPosX = float.Parse(resChallenge[a][6]);
			challengeLevel[a-1].targetPosY = float.Parse(resChallenge[a][7]);
			challengeLevel[a-1].targetMoveSpeedX = float.Parse(resChallenge[a][8]);
			challengeLevel[a-1].mapType = int.Parse(resChallenge[a][13]);
			challengeLevel[a-1].coinReward = int.Parse(resChallenge[a][14]);
		}
		
		
		/// vs
		TextAsset textAssetVs = Resources.Load("vs", typeof(TextAsset)) as TextAsset;
		string[] linesVs = textAssetVs.text.Split('\n');
		int linesVsCount = linesVs.Length-1;
		if (linesVsCount <= 0) {
			linesVs = textAssetVs.text.Split('\r');
			linesVsCount = linesVs.Length-1;
		}
		string[][] resVs = new string[linesVsCount][];
		
		// Columns 2 to 15 hold seven min/max pairs: pair k comes from columns 2+2k and 3+2k, so
		// k=3 reads columns 8 and 9.
		for (int a=1; a<linesVsCount; a++) {
			resVs[a] = linesVs[a].Split(',');
			int vsValueCount = 0;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][2]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][3]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][4]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][5]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][6]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][7]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][8]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][9]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][10]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][11]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][12]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][13]);
			vsValueCount++;
			VsMin[a-1, vsValueCount] = float.Parse(resVs[a][14]);
			VsMax[a-1, vsValueCount] = float.Parse(resVs[a][15]);
			vsValueCount++;
		}
		
		
		
		/// level
		TextAsset textAsset = Resources.Load("level", typeof(TextAsset)) as TextAsset;
		string[] lines = textAsset.text.Split('\n');
		int linesCount = lines.Length-1;
		if (linesCount <= 0) {
			lines = textAsset.text.Split('\r');
			linesCount = lines.Length-1;
		}
		string[][] res = new string[linesCount][];
		
		for (int a=1; a<linesCount; a++) {
			res[a] = lines[a].Split(',');
			// Column 0 is a 1-based level id that alone picks the slot, so rows may come in any
			// order. Id 35 gives tmpId 34, scene 34/30 = 1 and level 34%30 = 4. Ids must lie in
			// 1..MAX_SCENE_COUNT*MAX_LEVEL_SMALL_COUNT.
			int tmpId = int.Parse(res[a][0]) - 1;
			int curBig = tmpId / Var.MAX_LEVEL_SMALL_COUNT;
			int curSmall = tmpId % Var.MAX_LEVEL_SMALL_COUNT;
			datas[curBig, curSmall] = new DataLevel();
			datas[curBig, curSmall].scoreTarget = int.Parse(res[a][1]);
			datas[curBig, curSmall].target9Count = int.Parse(res[a][2]);
			datas[curBig, curSmall].target10Count = int.Parse(res[a][3]);
			datas[curBig, curSmall].bullEyeCount = int.Parse(res[a][4]);
			datas[curBig, curSmall].missCount = int.Parse(res[a][5]);
			datas[curBig, curSmall].arrowCount = int.Parse(res[a][6]);
			datas[curBig, curSmall].airSpeedMin = float.Parse(res[a][7]);
			datas[curBig, curSmall].airSpeedMax = float.Parse(res[a][8]);
			datas[curBig, curSmall].targetType = int.Parse(res[a][9]);
			datas[curBig, curSmall].targetPosX = float.Parse(res[a][10]);
			datas[curBig, curSmall].targetPosY = float.Parse(res[a][11]);
			datas[curBig, curSmall].targetMoveSpeedX = float.Parse(res[a][12]);
			datas[curBig, curSmall].mapType = int.Parse(res[a][13]);
			datas[curBig, curSmall].coinReward = int.Parse(res[a][14]);
			datas[curBig, curSmall].arrowCountMax = int.Parse(res[a][15]);
			datas[curBig, curSmall].scoreTargetMax = int.Parse(res[a][16]);
		}
		
		/// task
		TextAsset textAssetTask = Resources.Load("task", typeof(TextAsset)) as TextAsset;
		string[] linesTask = textAssetTask.text.Split('\n');
		int linesTaskCount = linesTask.Length-1;
		if (linesTaskCount <= 0) {
			linesTask = textAssetTask.text.Split('\r');
			linesTaskCount = linesTask.Length-1;
		}
		// Sized by line count while the loop fills at most one fewer entry, so at least the last
		// slot always stays null.
		taskList = new ItemTask[linesTaskCount];
		string[][] resTask = new string[linesTaskCount][];
		for (int a=1, count = 0; a<linesTaskCount; a++) {
			resTask[a] = linesTask[a].Split(',');
			// Rows with an empty first column are skipped without advancing count, keeping the
			// filled entries packed.
			if (Utils.isNull(resTask[a][0])) {
				continue;
			}
			taskList[count] = new ItemTask();
			taskList[count].id_big = int.Parse(resTask[a][0]);
			taskList[count].id_small = int.Parse(resTask[a][1]);
			taskList[count].icon_index = int.Parse(resTask[a][2]);
			taskList[count].count = int.Parse(resTask[a][3]);
			taskList[count].reward = int.Parse(resTask[a][4]);
			taskList[count].desp = resTask[a][5];
			taskList[count].name = resTask[a][6];
			// Combined id that GetAchievement searches for; id_big 6 and id_small 3 give 603.
			taskList[count].id = taskList[count].id_big * 100 + taskList[count].id_small;
			count++;
		}
	}
}

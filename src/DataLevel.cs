/// <summary>
/// One level or challenge level, as LevelLoader reads it from the level and challenge files.
/// </summary>
public class DataLevel {
	public int scoreTarget;
	public int scoreTargetMax;
	public int target9Count;
	public int target10Count;
	public int bullEyeCount;
	public int missCount;
	public int arrowCount;
	public int arrowCountMax;
	public float airSpeedMin;
	public float airSpeedMax;
	public int targetType;
	public float targetPosX;
	public float targetPosY;
	public float targetMoveSpeedX;
	public int mapType;
	public int coinReward;
}

/// <summary>
/// The sound effects, indexes into SoundManager.sounds.
/// </summary>
public class SoundIds {
	public const int SOUND_BUTTON=0;
	public const int SOUND_EQUIP=1;
	public const int SOUND_CHANGE=2;
}

/// <summary>
/// Wheel's phases: IDLE until StartRolling, ROLLING, then OVER.
/// </summary>
public enum WheelState {
	IDLE,
	ROLLING,
	OVER,
}

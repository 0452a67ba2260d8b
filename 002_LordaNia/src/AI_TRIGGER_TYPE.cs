/// <summary>
/// Trigger kinds take implicit values NONE = 0 to TRIGGER_COUNT = 4, so SIZEOF equals 5.
/// </summary>
public enum AI_TRIGGER_TYPE {
	NONE,
	HP_DOWN_RATE,
	TURN,
	TURN_ELAPSED,
	TRIGGER_COUNT,
	SIZEOF,
}

/// <summary>
/// Broadcast states start at 1, so a default value of 0 names no member.
/// </summary>
public enum EBroadcastState {
	NotActive = 0x1,
	Searching = 0x2,
	Answering = 0x3
};

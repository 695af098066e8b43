/// <summary>
/// Snapshot lock modes; Off is 0, so it is the default value.
/// </summary>
public enum ESnapshotLocking
{
	Off,
	MainSnapshot,
	SubSnapshot
};

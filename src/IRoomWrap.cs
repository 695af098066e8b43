/// <summary>
/// Room entry with room info, host GUID and host IP.
/// </summary>
public interface IRoomWrap
{
	CRoomInfo GetRoomInfo();

	string GetHostGUID();

	string GetHostIP();
}

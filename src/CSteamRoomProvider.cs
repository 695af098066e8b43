/// <summary>
/// Room provider whose fetch, cancel and register calls do nothing and whose ConnectTo throws.
/// GetRooms returns the stored room array as it is.
/// </summary>
public class CSteamRoomProvider : IRoomProvider
{
    private CSteamRoom[] m_rooms;

    public CSteamRoomProvider()
    {
    }

    public IRoomWrap[] GetRooms()
    {
        return m_rooms;
    }

    public void StartFetch(System.Action p_callback)
    {
    }

    public void StartFetchWithPrivate(System.Action p_callback)
    {
    }

    public void CancelFetch()
    {
    }

    public IFuture ConnectTo(IRoomWrap p_room)
    {
        throw new System.NotImplementedException();
    }

    public void RegisterMatch(CRoomInfo p_roomInfo)
    {
    }
}

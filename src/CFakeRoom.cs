public class CFakeRoom : IRoomWrap
{
    private CRoomInfo m_roomInfo;

    public CFakeRoom(CRoomInfo p_roomInfo)
    {
        this.m_roomInfo = p_roomInfo;
    }

    CRoomInfo IRoomWrap.GetRoomInfo()
    {
        return m_roomInfo;
    }

    /// <summary>
    /// Fixed placeholder values, the same for every fake room.
    /// </summary>
    string IRoomWrap.GetHostGUID()
    {
        return "{000-000-000}";
    }

    string IRoomWrap.GetHostIP()
    {
        return "127.0.0.1";
    }
}

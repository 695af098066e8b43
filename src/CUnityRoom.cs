/*
 * Wraps room info together with Unity's HostData, from which the GUID, host data and IP are read.
 * Info is always reported as available.
 */
using UnityEngine;

public class CUnityRoom : IRoomWrap
{
    private CRoomInfo m_roomInfo;
    private HostData m_hostData;
 
    public CUnityRoom(CRoomInfo p_roomInfo, HostData p_hostData)
    {
        this.m_roomInfo = p_roomInfo;
        this.m_hostData = p_hostData;
    }

    public CRoomInfo GetRoomInfo()
    {
        return this.m_roomInfo;
    }

    public string GetHostGUID()
    {
        return m_hostData.guid;
    }

    public HostData GetHostData()
    {
        return this.m_hostData;
    }

    public string GetHostIP()
    {
        // Takes only the first address. An empty ip array throws IndexOutOfRangeException.
        return m_hostData.ip[0];
    }

    public bool InfoAvailable()
    {
        return true;
    }
}

/*
 * Room wrapper that returns its stored room info and GUID, an empty host IP, and always reports
 * its info as available.
 */
using System;

public class CSteamRoom : IRoomWrap
{
    private CRoomInfo m_roomInfo;
    private String m_guid = String.Empty;

    public CSteamRoom()
    {
    }

    protected T ParseEnum<T>(string m_string)
    {
        // Parses by enum member name. Enum.Parse throws ArgumentException for an unknown name.
        return (T)Enum.Parse(typeof(T), m_string);
    }

    public CRoomInfo GetRoomInfo()
    {
        return m_roomInfo;
    }

    public string GetHostGUID()
    {
        return m_guid;
    }

    public string GetHostIP()
    {
        return String.Empty;
    }

    public bool InfoAvailable()
    {
        return true;
    }
}

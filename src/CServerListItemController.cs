/*
 * Fills one server-list row's labels from a room's info and holds the room that row represents.
 */
using UnityEngine;

public class CServerListItemController : CBaseWidgetComponent<CWidget>
{
    public CLabel m_hostName;
    public CLabel m_gameMode;
    public CLabel m_area;
    public CLabel m_difficulty;
    public CLabel m_challenges;
    public CLabel m_players;
    private IRoomWrap m_room;
   
    public void SetLabels(CRoomInfo p_info)
    {
        m_hostName.TextCode = "<" + p_info.HostName;
        // The game mode name gets a _serverList suffix to form its text code.
        m_gameMode.TextCode = p_info.GameMode.ToString()+"_serverList";
        m_area.TextCode = p_info.PlayThru.ToString();
        m_difficulty.TextCode = p_info.GetDifficultData();
        // Rooms with the DM_MODE playthru show a dash instead of a challenge count.
        m_challenges.TextCode = "<" + (p_info.PlayThru == EPlayThru.DM_MODE ? "-" : p_info.Challenges.ToString());
        // Occupancy reads as full/max, such as 3/4.
        m_players.TextCode = "<" + p_info.FullSlots + "/" + p_info.MaxSlots;
    }  
    
    public void SetRoom(IRoomWrap p_room)
    {
        m_room = p_room;
    }

    public IRoomWrap GetRoom()
    {
        return m_room;
    }
}

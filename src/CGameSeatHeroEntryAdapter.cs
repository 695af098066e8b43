/*
 * Exposes a game seat through the lobby hero-entry interface, passing profile, build and ready
 * reads and writes straight through to the seat. BatchConvert wraps an array of seats in order and
 * numbers the bot seats.
 */
using UnityEngine;

public class CGameSeatHeroEntryAdapter : ILobbyHeroEntry
{
    private CGameSeat m_seat;

    public CGameSeatHeroEntryAdapter(CGameSeat p_seat)
    {
        m_seat = p_seat;
    }

    public CGameSeat GetGameSeat()
    {
        return m_seat;
    }

    public bool IsMine
    {
        get { return m_seat.IsMine(); }
    }

    public int ServerPos
    {
        get { return m_seat.ServerPos; }
    }

    public IProfile Profile
    {
        get { return m_seat.Profile; }
        set { m_seat.Profile = value; }
    }

    public CCharacterBuildDefinition BuildDefinition
    {
        get { return m_seat.BuildDefinition; }
        set { m_seat.BuildDefinition = value; }
    }

    public bool Ready
    {
        get { return m_seat.Ready; }
        set { m_seat.Ready = value; }
    }

    public bool IsBot
    {
        get { return m_seat.IsBot; }
    }

    /// <summary>
    /// Set by BatchConvert; an adapter built directly keeps 0.
    /// </summary>
    public int BotPosition
    {
        get;
        set;
    }

    public bool IsLocalPlayer
    {
        // Only a seat held by a local player counts; a local bot does not.
        get { return m_seat.State == ESeatState.LOCAL_ALLOCATED; }
    }

    public Color EntryColor
    {
        get
        {
            return m_seat.SeatColor;
        }
    }

    public static CGameSeatHeroEntryAdapter[] BatchConvert(CGameSeat[] p_seats)
    {
        CGameSeatHeroEntryAdapter[] heroEntries = new CGameSeatHeroEntryAdapter[p_seats.Length];
        int i = 0;

        // Bots are numbered from 1 in array order and humans get -1; seats {human, bot, bot,
        // human} give -1, 1, 2, -1.
        int curPiggyBotPos = 0;
        foreach (var seat in p_seats)
        {
            heroEntries[i] = new CGameSeatHeroEntryAdapter(seat);
            if (seat.IsBot)
            {
                heroEntries[i].BotPosition = ++curPiggyBotPos;
            }
            else
            {
                heroEntries[i].BotPosition = -1;
            }

            ++i;
        }
        return heroEntries;
    }
}

/*
 * Represents one seat in a game session: its state, profile, network player, ready flag, character
 * build and per-block gameplay info. On the server ServerPos is the local index; on a client it is
 * the position the server assigned, and -1 means none. Migrate moves one seat's occupant into this
 * seat and resets the source. __dontUse__Reset empties the seat, first saving its profile if that
 * profile is active and giving back its input.
 */
using System.Collections.Generic;
using UnityEngine;

public class CGameSeat
{
    /// <summary>
    /// Indexed by server position, so a position must lie between 0 and 3.
    /// </summary>
    private static Color[] m_colors =
    {
        Color.red,
        Color.blue,
        Color.yellow,
        Color.green
    };

    /// <summary>
    /// Stays -1 until a position is assigned; IsMine and SeatColor treat -1 as having no position.
    /// </summary>
    private int m_remotePos = -1;
    private int m_localPos;
    private IProfile m_profile;
    private NetworkPlayer m_player;
    public bool m_ready = false;
    private ESeatState m_state = ESeatState.LOCAL_BOT;
    private CCharacterBuildDefinition m_build;
    private CGameplayInfo m_gameplayInfo;

    public CGameSeat(int localPos)
    {
        m_localPos = localPos;
        m_gameplayInfo = new CGameplayInfo();
        DMGameplayInfo = new CDMGameplayInfo();
    }

    public bool Ready
    {
        get { return m_ready; }
        set
        {
            // A client's own seat sends the new flag to the game controller along with its server
            // position. On the server, and for any other seat state, the flag is only stored.
            if (m_state == ESeatState.LOCAL_ALLOCATED && !CNetwork.IsServer())
            {
                m_ready = value;
                CGameController.GetInstance().SyncSeatReady(ServerPos, m_ready);
            }
            else
            {
                m_ready = value;
            }
        }
    }
    public bool IsMine()
    {
        // A seat belongs to this machine when it has a position and either a local player sits in
        // it, or it is a local bot and this machine is the server.
        return (ServerPos != -1) && (m_state == ESeatState.LOCAL_ALLOCATED || (m_state == ESeatState.LOCAL_BOT && CNetwork.IsServer()));
    }

    public void Migrate(CGameSeat other)
    {
        this.m_state = other.State;
        this.m_profile = other.Profile;
        this.m_player = other.Player;
        this.m_ready = other.Ready;
        // Reads other's build field directly rather than through BuildDefinition, so no bot build
        // is created for an empty one.
        this.m_build = other.m_build;
        // Keeps this seat's own hero and last-block supers, not those of the other seat.
        this.ResetGameplayInfo();

        // The source becomes an empty local bot seat. Unlike __dontUse__Reset, its profile is not
        // saved and its input is not given back.
        other.m_remotePos = -1;
        other.m_profile = null;
        other.m_ready = false;
        other.m_player = new NetworkPlayer();
        other.m_build = null;
        other.State = ESeatState.LOCAL_BOT;
        other.ResetGameplayInfo();
    }

    public Color SeatColor
    {
        get
        {
            int pos = ServerPos;
            // Bots and seats without a position show black; a human seat at position 1 shows blue.
            if (pos == -1 || IsBot)
            {
                return Color.black;
            }

            return m_colors[pos];
        }
    }

    public void __dontUse__Reset()
    {
        m_remotePos = -1;
        if (m_profile != null)
        {
            // The profile is written to disk only if it is among the active profiles, but its
            // input is given back either way.
            IList<IProfile> profiles = CProfileController.GetInstance().GetAllActiveProfiles();
            foreach(IProfile eachProfile in profiles)
            {
                if(eachProfile.Equals(m_profile))
                {
                    CProfileController.GetInstance().WriteToDisk(m_profile);
                    break;
                }
            }

            IInput input = m_profile.GetRelatedInput();
            if (input != null)
            {
                CInputController.GetInstance().GiveBackInput(input);
            }
        }
        m_profile = null;
        m_ready = false;
        m_player = new NetworkPlayer();
        m_build = null;
        State = ESeatState.LOCAL_BOT;
        this.ResetGameplayInfo();
    }

    public CDMDeckInfo DMDeck
    {
        // Deck access goes through the profile, so it throws when the seat has no profile.
        set { m_profile.DMDeck = value; }
        get { return m_profile.DMDeck; }
    }

    public CCharacterBuildDefinition BuildDefinition
    {
        get
        {
            if (m_build == null)
            {
                // Without an assigned build, the seat creates and keeps a bot build for the class
                // whose enum value equals its local position; for example, seat 2 uses class value
                // 2.
                m_build = CItemController.GetInstance().BotBuild((ECharacterClass)m_localPos);
            }
            return m_build;
        }
        set
        {
            m_build = value;
        }
    }

    public NetworkPlayer Player
    {
        set { m_player = value; }
        get { return m_player; }
    }

    public bool Full
    {
        // Reserved, allocated, local-player and remote-client states count as occupied; bot states
        // and any other state do not.
        get { return m_state == ESeatState.RESERVED_FOR_CLIENT || m_state == ESeatState.ALLOCATED_FOR_CLIENT || m_state == ESeatState.LOCAL_ALLOCATED || m_state == ESeatState.REMOTE_CLIENT_REPRESENTATION; }
    }

    public bool IsBot
    {
        get { return m_state == ESeatState.LOCAL_BOT || m_state == ESeatState.REMOTE_BOT_REPRESENTATION; }
    }

    public ESeatState State
    {
        set { m_state = value; }
        get { return m_state; }
    }

    public int ServerPos
    {
        set { m_remotePos = value; }
        get
        {
            if (CNetwork.IsServer())
            {
                // On the server the local index is used and the setter's value is ignored.
                return m_localPos;
            }

            return m_remotePos;
        }
    }

    public int LocalPos
    {
        get { return m_localPos; }
        set { m_localPos = value; }
    }

    public IProfile Profile
    {
        set { m_profile = value; }
        get { return m_profile; }
    }

    public CDMGameplayInfo DMGameplayInfo { get; set; }

    public CGameplayInfo GameplayInfo
    {
        set { m_gameplayInfo = value; }
        get { return m_gameplayInfo; }
    }
    public void ResetGameplayInfo()
    {
        // The last-block supers and the hero reference survive the reset; all other gameplay info
        // and the DM gameplay info start fresh.
        int lastBlockSupers = m_gameplayInfo.LastBlockSupers;
        CHeroActor hero = m_gameplayInfo.Hero;
        m_gameplayInfo = new CGameplayInfo();
        m_gameplayInfo.LastBlockSupers = lastBlockSupers;
        m_gameplayInfo.Hero = hero;

        DMGameplayInfo = new CDMGameplayInfo();
    }
}

/*
 * Once three PLAYER_SPAWNED events have fired, picks a random player, enlarges that player through
 * an RPC sent with RPCMode.All, and calls the party system's SpendTicket with 999 when a
 * PLAYER_REVIVE event targets that player. Accepted subscribes to both events and Forfeit
 * unsubscribes them.
 */
using UnityEngine;

public class CDMChallengeChosenOne : CDMChallenge
{
    private GameObject m_chosenPly = null;

    private int m_count = 0;

    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, LoseOnDeath);
    }

    public override void Forfeit()
    {
        CGameEventEngine.GetInstance().UnregisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, LoseOnDeath);
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
    }

	// Update is called once per frame
	void Update () 
    {
        // The spawn count never resets, so from the third spawn on, Update tries to pick a player
        // on every frame while none is held, including when no players exist yet.
        if (m_count < 3)
        {
            return;
        }
        if (m_chosenPly == null)
        {
            ChosePlayer();
        }
	}

    void LoseOnDeath(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
    {
        // Revive events that arrive before a player is chosen are ignored.
        if (m_chosenPly == null)
        {
            return;
        }
        if (target.gameObject == m_chosenPly)
        {
            CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 999);
        }
    }

    private void Spawned(EGameEvent id, params object[] data)
    {
        m_count++;
    }

    private void ChosePlayer()
    {
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        if (players.Length > 0)
        {
            m_chosenPly = players[Random.Range(0, players.Length)].gameObject;
            CNetwork.Call("SetChosenPly", this, RPCMode.All, m_chosenPly);
        }
    }

    [CriticalRPC]
    protected void SetChosenPly(GameObject hero)
    {
        // Multiplies the current scale, so a scale of 1 becomes 1.3, and each further call grows
        // it again.
        hero.transform.localScale *= 1.3f;
    }

    public override string ToString()
    {
        return "ChosenOne";
    }
}

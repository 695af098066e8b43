/*
 * Spell card that rotates the players' positions. With two players they trade places; with more,
 * the first three each move one step around a cycle. Each moved hero gets a SWAP_POSITION event,
 * every player loses any freeze status, and a swap sound plays at the average of the moved
 * positions. Each position write goes through SetGameObjectPosition, which hands the assignment to
 * CallAll as a delegate.
 */
using UnityEngine;

public class CDMSpellSwapPlayersPosition : CDMSpellCard {
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        // With fewer than two players there is nothing to swap, so the card reports failure and
        // nothing else happens.
        if (players.Length <= 1)
            return false;

        // Saved before any move because players[0] is overwritten first; the last moved player
        // takes this position to close the cycle.
        Vector3 initialPos = players[0].transform.position;
        Vector3 avgPos = players[0].transform.position;
        
        if (players.Length == 2)
        {
            SetGameObjectPosition(players[0].gameObject, players[1].transform.position);
            SetGameObjectPosition(players[1].gameObject, initialPos);

            players[0].GetComponent<CHeroActor>().TriggerEvent(EEvents.SWAP_POSITION);
            players[1].GetComponent<CHeroActor>().TriggerEvent(EEvents.SWAP_POSITION);

            // The sound position is the midpoint of the two positions after the swap.
            avgPos = (players[0].transform.position+players[1].transform.position)/2f;
        }
        else
        {
            // For three or more players, player 0 takes player 1's spot, player 1 takes player
            // 2's, and player 2 takes player 0's old spot. Players from index 3 onward are not
            // moved.
            SetGameObjectPosition(players[0].gameObject, players[1].transform.position);
            SetGameObjectPosition(players[1].gameObject, players[2].transform.position);
            SetGameObjectPosition(players[2].gameObject, initialPos);

            players[0].GetComponent<CHeroActor>().TriggerEvent(EEvents.SWAP_POSITION);
            players[1].GetComponent<CHeroActor>().TriggerEvent(EEvents.SWAP_POSITION);
            players[2].GetComponent<CHeroActor>().TriggerEvent(EEvents.SWAP_POSITION);

            avgPos = (players[0].transform.position + players[1].transform.position + players[2].transform.position) / 3f;
        }

        // Freeze is removed from every player in the array, including any that were not moved.
        for (int i = 0; i < players.Length; i++) 
            players[i].GetComponent<CHeroActor>().RemoveStatus<CDMFreezeStatus>(); 

        CFxManager.StaticPlay("Sounds/DM/Spells/PlayerSwap", avgPos);
        return true;
    }
    /// <summary>
    /// Moves go to pos by wrapping the assignment in a delegate passed to CallAll, instead of
    /// setting transform.position directly.
    /// </summary>
    [CriticalDelegate]
    public void SetGameObjectPosition(GameObject go, Vector3 pos)
    {
        CallAll(
            delegate
            {
                go.transform.position = pos;
            });
    }
}

/*
 * Revives all dead players, each at its own revive point or, when m_usePosition is set, at the
 * caller's position.
 */
using UnityEngine;

//Revive todos os jogadores mortos
public class CReviveAllPlayersEvent : CDesignChanger
{
    public bool m_usePosition;

    protected override void Apply(GameObject caller)
    {
        if (m_usePosition)
        {
            ReviveAllPlayers(caller.transform.position);
        }
        else
        {
            ReviveAllPlayers();
        }
    }
}

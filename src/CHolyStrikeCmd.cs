/*
 * Deals normal damage to the target, then heals every party player that has a CActor component by
 * a fixed amount, with this command's source as the source of each.
 */
using UnityEngine;

public class CHolyStrikeCmd : CBaseCmd
{
    public int m_damage;

    public int m_heal;

    public CHitInflictInfo m_info;

    public CHolyStrikeCmd(CActor source, int damage, CHitInflictInfo info, int heal)
        : base(source)
    {
        this.m_damage = damage;
        this.m_heal = heal;
        this.m_info = info;
    }

    public override void Execute(CActor actor)
    {
        actor.ExternalExecute(new CDamageCmd(this.Source, this.m_damage, this.m_info, EDamageType.NORMAL));

        // The heals go to the whole party whatever the target, so running this on several targets
        // heals the party once per target.
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        for (int i = 0; i < players.Length; i++)
        {
            CActor playerActor = players[i].GetComponent<CActor>();
            if (playerActor)
            {
                playerActor.ExternalExecute(new CHealCmd(Source, m_heal));
            }
        }
    }
}

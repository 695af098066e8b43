/*
 * Command whose effect depends on the target type: CCupActor targets get a CExpelRidersCmd, and
 * all others get a NORMAL CDamageCmd with the stored damage and hit info.
 */
using UnityEngine;

public class CSheepTurretCmd : CBaseCmd, ICompositeCmd
{
    public int m_damage;
    public CHitInflictInfo m_hitInflict;

    public CSheepTurretCmd(CActor source, int damage, CHitInflictInfo hi) : base(source)
    {
        m_damage = damage;
        m_hitInflict = hi;
    }

    public override void Execute(CActor actor)
    {
        if (actor is CCupActor)
        {
            actor.ExternalExecute(new CExpelRidersCmd(Source));
            // Returning here means cup actors never take the damage.
            return;
        }
        actor.ExternalExecute(new CDamageCmd(Source, m_damage, m_hitInflict, EDamageType.NORMAL));
    }
}

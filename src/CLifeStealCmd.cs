/*
 * Damages the target and turns a share of that damage into healing. If the source is a hero, every
 * player the party system returns is healed; otherwise only the source is healed.
 */
using UnityEngine;

public class CLifeStealCmd : CBaseCmd, ICompositeCmd {

	public int m_damage;
	public float m_conversionRate;
	
    public CLifeStealCmd(CActor source, int damage, float conversionRate) : base(source) {
		m_damage = damage;
        m_conversionRate = conversionRate;
    }

    public override void Execute(CActor actor)
    {
        // The damage is sent before any healing.
        actor.ExternalExecute(new CDamageCmd(Source, m_damage));

        if (Source is CHeroActor)
        {
            Collider[] v = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

            for (int k = 0; k < v.Length; k++)
            {
                CActor oi = v[k].GetComponent<CActor>();

                if (oi)
                    oi.ExternalExecute(new CHealCmd(Source, (int)((float)m_damage * m_conversionRate)));
            }
        }
        else
            Source.ExternalExecute(new CHealCmd(Source, (int)((float)m_damage * m_conversionRate)));
    }
}

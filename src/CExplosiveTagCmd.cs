/*
 * Applies an explosive-shot status: on execution it adds CStatusExplosiveShot to the target with
 * the stored damage, radius, layers, kill limit and clock, non-permanent and attributed to the
 * source. Both constructors store the same fields, and the second also takes a parent command.
 */
using UnityEngine;

public class CExplosiveTagCmd : CBaseCmd {
    public int m_damage;
	public int m_maxKills;
	public float m_radius;
	public float m_clock;
	public LayerMask m_layers;
	public CHitInflictInfo m_explosionHit;

	public CExplosiveTagCmd(CActor source, int p_explosiveDamage, float p_radius, LayerMask p_layers, float p_clock, int p_maxKills, CHitInflictInfo p_explosionHit) : base(source){
		m_damage = p_explosiveDamage;
		m_radius = p_radius;
		m_clock = p_clock;
		m_layers = p_layers;
		m_maxKills = p_maxKills;
		m_explosionHit = p_explosionHit;
	}

    public CExplosiveTagCmd(CActor source, CBaseCmd parent, int p_explosiveDamage, float p_radius, LayerMask p_layers, float p_clock, int p_maxKills, CHitInflictInfo p_explosionHit) : base(source)
    {
        m_damage = p_explosiveDamage;
        m_radius = p_radius;
        m_clock = p_clock;
        m_layers = p_layers;
        m_maxKills = p_maxKills;
        m_explosionHit = p_explosionHit;
    }

	public override void Execute(CActor actor){
		// The LayerMask is converted to its int bitmask here, and the status takes the kill limit
		// before the clock, the reverse of this constructor's order.
		actor.AddStatus(Source, new CStatusExplosiveShot(actor, m_damage, m_radius, (int)m_layers , m_maxKills, m_clock, false, m_explosionHit));
	}
}

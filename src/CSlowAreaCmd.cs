/*
 * Slows every living actor on one layer within m_radius of Origin; the executing actor counts only
 * if it lies inside that sphere.
 */
using UnityEngine;

public class CSlowAreaCmd : CBaseCmd {
	public float m_radius;
	public float m_slowPower;
	public float m_duration;
	public int m_layer;

	public CSlowAreaCmd(CActor source, float radius, float slowPower, float duration, int layer) : base(source) {
		m_radius = radius;
		m_slowPower = slowPower;
		m_duration = duration;
		m_layer = layer;
	}

	public override void Execute(CActor actor) {
		// The layer index becomes a bitmask, so layer 8 gives 1 << 8 = 256.
		Collider[] colliders = Physics.OverlapSphere(Origin, m_radius, 1 << m_layer);
		for (int i = 0; i < colliders.Length; ++i)
        {
			CActor a = colliders[i].GetComponent<CActor>();

			if(a && !a.IsDead())
				a.AddStatus(Source,new CStatusSlow(a, m_duration, m_slowPower, false, false));
		}

	}
}

/*
 * Resolves a collision between cup actors: the target takes damage and a hit, then is knocked
 * away. With a cup source it flies off from the source at twice the source's speed; otherwise its
 * own velocity is reversed and doubled.
 */
using UnityEngine;

public class CCupCollisionCmd : CBaseCmd
{

	public int m_damage;
	public EHitIntensity m_intensity;
	public CCupCollisionCmd(CActor source, int damage) : base(source)
	{
		// The two-argument form uses EHitIntensity.NONE.
		m_intensity = EHitIntensity.NONE;
		m_damage = damage;
	}

    public CCupCollisionCmd(CActor source, int damage, EHitIntensity intencity) : base(source)
	{
		m_intensity = intencity;
		m_damage = damage;
	}

	public override void Execute(CActor actor)
	{
		actor.TakeDamage(m_damage, true);
		actor.TakeHit(m_intensity);

		CCupActor target = actor as CCupActor;
		CCupActor source = Source as CCupActor;

		if(target != null  && source != null)
		{
			// Uses the unit direction from source to target, so a source moving at speed 5 sends
			// the target off at speed 10.
			target.SetSpeed((target.transform.position - source.transform.position).normalized * source.GetSpeed().magnitude *2f);
		}
        else if (target != null && source == null)
        {
            // A velocity of (1,0,2) becomes (-2,0,-4).
            target.SetSpeed(-target.GetSpeed()*2f);
        }

		


	}
}

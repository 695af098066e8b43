/*
 * Pushes the target along a computed direction, with power, friction and options to reverse,
 * propagate, deal collision damage and stop on hit. GetDirection chooses the direction: a non-zero
 * explicit vector wins, otherwise the push type decides. Execute then passes every stored setting
 * to the actor's Push.
 */
using UnityEngine;

public class CPushCmd : CBaseCmd {
	
	public float m_power;
    /// <summary>
    /// This default of 10 is always replaced, since every constructor sets friction.
    /// </summary>
    public float m_friction = 10f;
    public Vector3 m_direction = Vector3.zero;
	public EPushHitType m_type;
	public bool m_reverse;
	public bool m_propagate = true;
    public int m_damageOnColision;
    public bool m_stopOnHit;

    /// <summary>
    /// Sets m_reverse to true; m_propagate stays true and collision damage stays 0 unless the
    /// eight-argument form is used.
    /// </summary>
    public CPushCmd(CActor source, float power, float friction, EPushHitType type) : this(source, power, friction, type, true)
    {
    }

    public CPushCmd(CActor source, float power, float friction, EPushHitType type, bool reverse) : base(source)
	{
		m_power = power;
        m_friction = friction;
		m_type = type;
        m_direction = Vector3.zero;
		m_reverse = reverse;
	}

    public CPushCmd(CActor source, float power, float friction, EPushHitType type, bool reverse, bool propagate, int damageOnColision, bool stopOnHit)
        : this(source, power, friction, type, reverse)
    {
        m_stopOnHit = stopOnHit;
        m_damageOnColision = damageOnColision;
        m_propagate = propagate;
    }

    public CPushCmd(CActor source, float power, float friction, Vector3 direction) : this(source, power, friction, direction, true)
    {
    }

    public CPushCmd(CActor source, float power, float friction, Vector3 direction, bool reverse) : base(source)
    {
        m_power = power;
        m_friction = friction;
        m_direction = direction;
        m_reverse = reverse;
    }
	
	public Vector3 GetDirection(CActor actor) {
        if (m_direction != Vector3.zero)
        {
            return m_direction;
        }

		Vector3 dir = Vector3.zero;
		
		// RADIAL_PUSH from a source at (0,0,0) to an actor at (3,2,4) flattens to (3,0,4) and
		// normalizes to (0.6,0,0.8). RADIAL_PULL points from the actor toward Origin, not toward
		// the source.
		switch (m_type) {
			case EPushHitType.FORWARD :
				dir =  Source.transform.forward;
				break;
			case EPushHitType.RADIAL_PUSH :
				dir = actor.transform.position - Source.transform.position;
				dir.y = 0;
				break;
			case EPushHitType.RADIAL_PULL :
				dir = Origin -actor.transform.position ;
				dir.y = 0;
				break;
            case EPushHitType.INTERACT:
                dir = -Source.transform.forward;
                break;
			default :
				Debug.Log("What the flying fuck!?");
                break;
		}
		// A zero vector stays zero when normalized, so types not listed give no direction.
		return dir.normalized;
	}
	

	public override void Execute(CActor actor)
    {
        Vector3 dir;

        // INTERACT skips GetDirection, so m_direction is ignored for it and m_reverse picks the
        // source's backward or forward facing.
        if (m_type == EPushHitType.INTERACT)
        {
            dir = m_reverse == true ? -Source.transform.forward : Source.transform.forward;
        }
        else
        {
            dir = GetDirection(actor);
        }

        actor.Push(dir, m_power, m_friction, m_reverse, m_propagate, m_damageOnColision, m_stopOnHit);
	}
}

/*
 * Carrying this banner hides its area-of-effect renderer and announces BANNER_ON_PLAYER_HOLD, both
 * on the carrier and on itself. Releasing it drops it upright on the floor under its carrier,
 * turns its solid colliders back on, raises BANNER_ON_FLOOR_PLACED and shows the area again.
 */
using UnityEngine;

public class CBannerActor : CGrabbableActor
{
	public Renderer m_areaOfEffect;
	
	protected override void Awake()
	{
		base.Awake();
		
		RegisterCallback(EEvents.GET_GRABBED, Grab);
		RegisterCallback(EEvents.ON_TIMED_DESTROY, TimedDestroy);
	}

	private void TimedDestroy(EEvents id, object data)
	{
		// When the timed destroy fires, any child enter/exit area is forced to finish.
		CEnterExitAreaInteract area = GetComponentInChildren<CEnterExitAreaInteract>();
		if (area)
		{
			area.ForceFinish();
		}
	}
	
	private void Grab(EEvents id, object data)
	{
		if(m_areaOfEffect)
		{
			m_areaOfEffect.enabled = false;	
		}

		// The grab data is the carrier only when it is a CActor; otherwise only the banner itself
		// gets the event.
		CActor ally = data as CActor;
		if (ally != null)
		{
			ally.TriggerEvent(EEvents.BANNER_ON_PLAYER_HOLD, this);
		}

		TriggerEvent(EEvents.BANNER_ON_PLAYER_HOLD, this);
	}
	
	/// <summary>
	/// Left empty, so a throw does nothing to the banner.
	/// </summary>
	protected override void TrueThrown(CActor source, float throwForce)
	{
	}
	
	protected override void TrueReleased()
	{
		// The floor point comes from the parent, which is the carrier, so it must be read before
		// the parent link is cleared.
		transform.position = CUnityUtils.ProjectOnFloor(transform.parent.position);
		transform.rotation = Quaternion.identity;
		transform.parent = null;
		
		Collider[] col = GetComponentsInChildren<Collider>();
		foreach(Collider c in col)
		{
			// Trigger colliders are left as they are.
			if(!c.isTrigger)
			{
				c.enabled = true;
			}
		}
		
		TriggerEvent(EEvents.BANNER_ON_FLOOR_PLACED, this);
		if(m_areaOfEffect)
		{
			m_areaOfEffect.enabled = true;
		}
	}
}

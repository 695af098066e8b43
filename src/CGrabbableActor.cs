/*
 * A physics object that heroes can pick up, carry and throw across the network. When it is free,
 * an interact command records the grabber and answers with a grab confirmation. GetGrabbed then
 * parents the object to the grabber's locator, makes it kinematic and disables its solid
 * colliders. GetThrown restores physics. On the owning peer it either just releases the object or
 * applies a throw whose force and lift depend on the throw type and the grabber's class. Landing
 * on the floor layer ends the flight, resets the hit area and raises a throw-end or release-end
 * event.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Rigidbody))]
public class CGrabbableActor : CInteractiveActor {

	/// <summary>
	/// Selects which set of design force and height constants a throw reads.
	/// </summary>
	public enum EThrowType
	{
		TYPE_1,
		TYPE_2,
		TYPE_3
	}

	public EThrowType m_throwType;
	public GameObject m_hitArea;
	public bool m_activeOnStart = false;

	public Vector3 m_mageGrabOffset;
	public Vector3 m_warriorGrabOffset;
	public Vector3 m_rogueGrabOffset;

	public Vector3 m_mageGrabRotation;
	public Vector3 m_warriorGrabRotation;
	public Vector3 m_rogueGrabRotation;
		
	/// <summary>
	/// IsGrabbed is defined by this being non-null. It is set in PrepareForGrab and cleared by
	/// UnprepareForGrab and GetThrown.
	/// </summary>
	protected CActor m_grabbingActor;
	protected bool m_grabAvailability = true;
	
	protected bool m_wasThrown = false;
	protected bool m_isInTheAir = false;
	protected bool m_isGrabbed = false;
	
	/// <summary>
	/// Pending delayed restore of the collision ignores from the last throw; it is cancelled by a
	/// new throw or on death.
	/// </summary>
	CCriticalComponent.CAsyncOpBundle m_bundle = null;

	protected override void Awake() 
	{
		base.Awake();
		m_isInTheAir = false;
		m_bundle = null;
		if( m_hitArea != null )
		{
			m_hitArea.SetActive(m_activeOnStart);
		}
		
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
	}

	protected override bool CanInteract(CActor ha)
	{
		return !IsGrabbed();
	}

	public override void OnInteractCommandReceived(CInteractCmd cmd)
	{
		// An object that is already held answers with a refusal, so the requester does not start a
		// grab.
		if(IsGrabbed())
		{
			cmd.m_source.ExternalExecute(new CGrabMeCmd(this, false));
		}
		else
		{
			PrepareForGrab(cmd.Source);
			cmd.m_source.ExternalExecute(new CGrabMeCmd(this, true));
			TriggerEvent(EEvents.GET_GRABBED, cmd.m_source);
		}
	}

	/// <summary>
	/// Replaces the base filter: only interact commands pass, so damage and all other commands are
	/// stopped.
	/// </summary>
	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		if(command is CInteractCmd)
			return EExecuteReturn.CONTINUE;
		return EExecuteReturn.STOP;
	}
	
	void PrepareForGrab(CActor p_grabber)
	{
		// Velocity and drag are only written on a non-kinematic body.
		if(!rigidbody.isKinematic)
		{
			rigidbody.velocity = Vector3.zero;
			rigidbody.drag = 0;
		}
		m_grabbingActor = p_grabber;
	}
	
	void UnprepareForGrab()
	{
		m_grabbingActor = null;
		rigidbody.drag = 1;
	}
	
	public virtual void GetGrabbed(CActor p_grabber)
	{
		// On the owner, a grab from anyone other than the prepared grabber cancels the pending
		// grab and clears the holder.
		if(CNetwork.IsMine(this) && m_grabbingActor != p_grabber)
		{
			UnprepareForGrab();
			return;
		}
		
		CGPCanGrab cgpCanGrab = p_grabber.GetComponent<CGPCanGrab>();
		transform.rotation = Quaternion.identity;
		transform.parent = cgpCanGrab.m_locator.transform;
		transform.localRotation = Quaternion.Euler(GetGrabbedRotation(p_grabber));
		// Offset and rotation come from per-class fields; a grabber of an unknown class gets zero
		// for both.
		transform.localPosition = GetGrabbedOffset(p_grabber);
		
		if(rigidbody)
		{
			if(!rigidbody.isKinematic)
			{
				rigidbody.velocity = Vector3.zero;
			}
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
		}
		
		// Inactive children are included here; trigger colliders are left enabled.
		Collider[] colliders = GetComponentsInChildren<Collider>(true);
		foreach(Collider col in colliders)
		{
			if(!col.isTrigger)
				col.enabled = false;
		}
		
		// Sync is off while the object is parented to the grabber; GetThrown switches it back to
		// unreliable.
		networkView.stateSynchronization = NetworkStateSynchronization.Off;
		

	}
	
	public virtual void GetThrown(CActor source, float throwForce)
	{
		networkView.stateSynchronization = NetworkStateSynchronization.Unreliable;
		TrueReleased();

		// Only the owning peer chooses between a plain release and a throw; a force of zero or
		// less counts as a release.
		if(CNetwork.IsMine(this))
		{
			if(throwForce <= 0)
			{
				TriggerEvent(EEvents.GET_RELEASED);
			}
			else
			{
				TrueThrown(source, throwForce);
			}
		}

		m_grabbingActor = null;
	}

	protected virtual void TrueReleased()
	{
		// A plain drop is also marked airborne, so the next floor contact in OnCollisionEnter ends
		// it with a release event.
		m_isInTheAir = true;
		m_wasThrown = false;
		transform.parent = null;

		rigidbody.isKinematic = false;
		rigidbody.useGravity = true;
		Collider[] colliders = GetComponentsInChildren<Collider>();
		foreach(Collider col in colliders)
		{
			if(!col.isTrigger)
				col.enabled = true;
		}

		if( m_hitArea != null )
		{
			m_hitArea.SetActive(m_activeOnStart);
		}
	}

	protected virtual void TrueThrown(CActor source, float throwForce)
	{
		TriggerEvent(EEvents.GET_THROWN);
		m_wasThrown = true;
		Vector3 throwDir = source.transform.forward;

		// The charge time is normalized: with a max charge of 2 and a throwForce of 1, factor is
		// 0.5; any value at or beyond the max gives 1.
		float factor = Mathf.Min(1, throwForce / CGlobalDesignVariables.K_THROW_MAX_CHARGE_TIME);

		// For a level facing, a height adjustment of 1 gives (1,1) before normalizing, so the
		// throw launches at 45 degrees.
		throwDir.y = 0;
		throwDir += Vector3.up * GetThrowHeightAdjustment();

		throwDir.Normalize();


		rigidbody.drag = 0.1f;
		rigidbody.AddForce(GetThrowForceAdjustment(factor) * throwDir);
		rigidbody.AddTorque(CGlobalDesignVariables.K_THROW_TORQUE_ADJUSTMENT * Random.insideUnitSphere);
		
		List<Collider> igColliders = new List<Collider>();

		List<Collider> colliders = new List<Collider>();
		colliders.AddRange(Physics.OverlapSphere(CUnityUtils.ProjectOnFloor(transform.position + throwDir), 3));
		colliders.Remove(collider);

		// The ignore set is the thrower's own colliders plus anything within 3 units of points
		// behind and to each side of the object.
		igColliders.AddRange(source.GetComponents<Collider>());
		igColliders.AddRange(source.GetComponentsInChildren<Collider>());
		igColliders.AddRange(Physics.OverlapSphere(CUnityUtils.ProjectOnFloor(transform.position -source.transform.forward*3), 3));
		igColliders.AddRange(Physics.OverlapSphere(CUnityUtils.ProjectOnFloor(transform.position - source.transform.right*3), 3));
		igColliders.AddRange(Physics.OverlapSphere(CUnityUtils.ProjectOnFloor(transform.position + source.transform.right*3), 3));

		foreach(Collider ignored in igColliders)
			colliders.Remove(ignored);

		if( m_hitArea != null )
		{
			m_hitArea.SetActive(true);
			CExplodeOnCollisionInteract interact = m_hitArea.GetComponent<CExplodeOnCollisionInteract>();
			interact.ClearHits();
			
			CCommandHolder holder = m_hitArea.GetComponent<CCommandHolder>();
			// Hits are credited to the holder, which is still set here because GetThrown clears it
			// only after this returns.
			holder.SetCommandSource(m_grabbingActor);

			if(m_grabbingActor.HasStatus<CStatusThrowBonusDamage>())
			{
				CStatusThrowBonusDamage throwStatus = m_grabbingActor.GetStatus<CStatusThrowBonusDamage>();
				holder.AddCommand(new CDamageCmd(m_grabbingActor, throwStatus.GetDamageBonus()));
			}
		}

		for(int i = colliders.Count - 1; i >= 0; i--)
		{
			if(colliders[i].isTrigger)
				colliders.RemoveAt(i);
		}
		for(int i = igColliders.Count - 1; i >= 0; i--)
		{
			if(!igColliders[i].enabled)
				igColliders.RemoveAt(i);
		}

		// These collisions are suppressed so the throw does not at once strike the thrower or
		// objects beside it. The async step below restores them after 0.2 seconds.
		foreach(Collider col in igColliders)
		{
			if(col == collider)
				continue;
			if(!col.enabled || !collider.enabled)
				continue;
            Physics.IgnoreCollision(collider, col, true);
		}

		// Cancelling an earlier pending restore keeps at most one scheduled.
		if(m_bundle != null)
		{
			m_bundle.Cancel();
			m_bundle=null;
		}
		m_bundle = CallAsync(0.2f,()=>{
			foreach(Collider col in igColliders)
			{
				// Colliders destroyed during the delay are skipped.
				if(!col)
					continue;
				if(!col.enabled || !collider.enabled)
					continue;
                if( col == collider )
                    continue;
				Physics.IgnoreCollision(collider, col, false);
			}
		});
	}

	public bool InTheAir()
	{
		return m_isInTheAir;
	}

	public bool IsGrabbed()
	{
		return m_grabbingActor != null;
	}

	void OnDeath(EEvents id, object data)
	{
		if(m_bundle != null)
		{
			m_bundle.Cancel();
			m_bundle=null;
		}
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		// Only the floor layer ends flight; walls and actors leave the object airborne.
		if(m_isInTheAir && col.gameObject.layer == LayerMask.NameToLayer("Floor"))
		{
			StopFlying();
		}
	}

	/// <summary>
	/// Marks the object airborne without a release, so the next floor contact raises an end event.
	/// </summary>
	public void FakeInTheAir()
	{
		m_isInTheAir = true;
	}

	public virtual void StopFlying()
	{
		m_isInTheAir = false;

		if( m_hitArea != null )
		{
			m_hitArea.SetActive(m_activeOnStart);
		}

		if(m_wasThrown)
			TriggerEvent(EEvents.END_OBJECT_THROW);
		else
			TriggerEvent(EEvents.END_OBJECT_RELEASE);

		// After half a second the drag becomes 0.5, replacing the 0.1 set for the throw.
		CallAsync(0.5f, ()=>{
			rigidbody.drag = 0.5f;
			rigidbody.angularDrag = 0.5f;
		});
	}

	public void SetGrabAvailability(bool val)
	{
		m_grabAvailability = val;
	}

	/// <summary>
	/// Interpolates linearly between the per-class minimum and maximum for the throw type: with a
	/// minimum of 200, a maximum of 600 and t of 0.5, the force is 400. A grabber of none of the
	/// three classes keeps 10000 at both ends.
	/// </summary>
	float GetThrowForceAdjustment(float t)
	{
		float first = 10000;
		float second = 10000;
		if(m_throwType == EThrowType.TYPE_1)
		{
			if(m_grabbingActor is CWarriorActor)
			{
				first = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE1_MIN;
				second = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE1_MAX;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				first = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE1_MIN;
				second = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE1_MAX;
			}
			else if(m_grabbingActor is CMageActor)
			{
				first = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE1_MIN;
				second = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE1_MAX;
			}
		}
		else if(m_throwType == EThrowType.TYPE_2)
		{
			if(m_grabbingActor is CWarriorActor)
			{
				first = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE2_MIN;
				second = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE2_MAX;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				first = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE2_MIN;
				second = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE2_MAX;
			}
			else if(m_grabbingActor is CMageActor)
			{
				first = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE2_MIN;
				second = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE2_MAX;
			}
		}
		else
		{
			if(m_grabbingActor is CWarriorActor)
			{
				first = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE3_MIN;
				second = CGlobalDesignVariables.K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE3_MAX;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				first = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE3_MIN;
				second = CGlobalDesignVariables.K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE3_MAX;
			}
			else if(m_grabbingActor is CMageActor)
			{
				first = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE3_MIN;
				second = CGlobalDesignVariables.K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE3_MAX;
			}
		}

		return first+(second-first)*t;
	}

	/// <summary>
	/// An unknown grabber class falls back to 0, giving a flat horizontal throw.
	/// </summary>
	float GetThrowHeightAdjustment()
	{
		if(m_throwType == EThrowType.TYPE_1)
		{
			if(m_grabbingActor is CWarriorActor)
			{
				return CGlobalDesignVariables.K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE1;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				return CGlobalDesignVariables.K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE1;
			}
			else if(m_grabbingActor is CMageActor)
			{
				return CGlobalDesignVariables.K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE1;
			}
		}
		else if(m_throwType == EThrowType.TYPE_2)
		{
			if(m_grabbingActor is CWarriorActor)
			{
				return CGlobalDesignVariables.K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE2;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				return CGlobalDesignVariables.K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE2;
			}
			else if(m_grabbingActor is CMageActor)
			{
				return CGlobalDesignVariables.K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE2;
			}
		}
		else
		{
			if(m_grabbingActor is CWarriorActor)
			{
				return CGlobalDesignVariables.K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE3;
			}
			else if(m_grabbingActor is CRogueActor)
			{
				return CGlobalDesignVariables.K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE3;
			}
			else if(m_grabbingActor is CMageActor)
			{
				return CGlobalDesignVariables.K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE3;
			}
		}

		return 0;
	}

	/// <summary>
	/// A null or unrecognized grabber gets zero, which places the object at the locator itself.
	/// </summary>
	Vector3 GetGrabbedOffset(CActor act)
	{
		if(!act)
			return Vector3.zero;
		Vector3 result = Vector3.zero;
		if(act is CRogueActor)
			result = m_rogueGrabOffset;
		else if(act is CWarriorActor)
			result = m_warriorGrabOffset;
		else if(act is CMageActor)
			result = m_mageGrabOffset;
		return result;
	}

	Vector3 GetGrabbedRotation(CActor act)
	{
		if(!act)
			return Vector3.zero;
		Vector3 result = Vector3.zero;
		if(act is CRogueActor)
			result = m_rogueGrabRotation;
		else if(act is CWarriorActor)
			result = m_warriorGrabRotation;
		else if(act is CMageActor)
			result = m_mageGrabRotation;
		return result;
	}
}

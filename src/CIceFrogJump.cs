/*
 * Ice frog jump that is never blocked by a commander and raises the actor's collider when
 * thickness is turned off.
 */
using UnityEngine;

public class CIceFrogJump : CGnollJump
{
	protected override bool IsLockedByCommander()
	{
		return false;
	}

	protected override void ToggleColliderThickness(bool on)
	{
		Actor.m_motorEngine.RaiseCollider (!on);
	}
}

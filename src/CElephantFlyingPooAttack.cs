/*
 * Drops several poo projectiles straight down from the flying elephant, their range being the
 * height of the spawn point above the elephant.
 */
using UnityEngine;

/// <summary>
/// Brain tool to attack with poo in the air
/// </summary>
public class CElephantFlyingPooAttack : CElephantFlyingRangedAttack
{
	public int m_maxPooTimes = 7;
	public int m_minPooTimes = 5;
	
	protected override void OnUse()
	{
		base.OnUse();
		// The upper bound is exclusive, so this picks 5 or 6.
		int pooTimes = Random.Range(5, 7);
		for(int i = 0; i < pooTimes - 1; ++i)
		{
			// Spaces the extra drops evenly: with 5 drops and a 2 second deploy delay, calls fire
			// at 0, 0.5, 1 and 1.5 seconds.
			CallAsync(i * (m_deployDelay / (pooTimes - 1)), delegate() {
				OnDeploy();
			});
		}
	}

    public override Quaternion GetProjectileDirection(Vector3 spawnPoint)
    {
        return Quaternion.LookRotation(Vector3.down);
    }

	public override float GetAttackRange(Vector3 spawnPoint)
	{
		return (spawnPoint.y - Actor.transform.position.y);
	}
}

using UnityEngine;

/// <summary>
/// Brain tool to attack with mines in the air
/// </summary>
public class CElephantFlyingMinesAttack : CElephantFlyingRangedAttack
{
    #region IRangedTool Members

    public override Quaternion GetProjectileDirection(Vector3 spawnPoint)
    {
        return Quaternion.LookRotation(Vector3.down);
    }

	public override float GetAttackRange(Vector3 spawnPoint)
	{
		// The projectile drops straight down by the spawn height above the actor's feet.
		return (spawnPoint.y - Actor.transform.position.y);
	}
    #endregion
}

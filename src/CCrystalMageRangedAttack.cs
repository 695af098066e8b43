/*
 * On each animation deploy, fires either a fan of three projectiles or a single one, choosing
 * between them at random. Both branches work out the spawn point and aim the same way and give
 * each projectile a command. A quadratic mover, if present, is aimed at the blackboard target or
 * at a point m_range ahead. The fan gives straight-line movement the range and turns zigzag off;
 * the single shot turns straight-line movement off and gives zigzag the range.
 */
using UnityEngine;

public class CCrystalMageRangedAttack : CAnimationDrivenAttack
{
	public GameObject m_projectile;
	public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;
	public LayerMask m_autoAimLayers;
	public GameObject m_spawnPoint;
	public float m_angleBetween;
	

	public override void Start()
	{
		Actor.AddRule(ERules.WALK, CanWalk);
		base.Start();
	}

	protected override void Deploy()
	{

		// The fan is used on about half of all deploys.
		if (Random.value > 0.5f)
		{
			// Spawn
			Vector3 spawnPosition = new Vector3(0f, 1f, 1.2f);
			// The default offset is local: 1 unit up and 1.2 ahead, turned by the object's
			// rotation.
			if (m_spawnPoint == null)
			{
				spawnPosition = transform.position + (transform.rotation * spawnPosition);
			}
			else
			{
				spawnPosition = m_spawnPoint.transform.position;
			}
			
			Quaternion spawnRotation;
			
			// Auto aim uses the range and layers; with NONE the projectile keeps the object's
			// facing.
			if (m_autoAimMode != EAutoAimMode.NONE)
				spawnRotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, m_range, spawnPosition, m_autoAimLayers.value);
			else
				spawnRotation = transform.rotation;
			
			// With m_angleBetween 15 the three projectiles turn by -15, 0 and 15 degrees.
			float zAngle = -m_angleBetween;
			
			// Set Active
			for (var i = 0; i < 3; i++)
			{
				GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPosition, spawnRotation);
				// Turns each copy about its up vector by zAngle degrees to spread the fan.
				projectile.transform.Rotate(projectile.transform.up,zAngle);
				// Each projectile gets its own command, and all of them follow this deploy's
				// critical roll.
				projectile.GetComponent<CCommandHolder>().SetCommand(GetCommand(Actor));
				
				var straight = projectile.GetComponent<CStraightLineMovement>();
				if (straight)
				{
					straight.SetDistance(m_range);
				}
				
				var zigZag = projectile.GetComponent<CZigZagLinearMovement>();
				if (zigZag)
				{
					// In the fan, zigzag movement is turned off, leaving straight-line movement to
					// carry the range.
					zigZag.enabled = false;
				}
				
				var quadratic = projectile.GetComponent<CQuadraticMovement>();
				if (quadratic)
				{
					Vector3 targetPosition;
					Transform target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
					if (target != null)
					{
						// Aims at the middle of the target's collider bounds.
						targetPosition = target.collider.bounds.center;
					}
					else
					{
						// With no target on the blackboard, aims at the point m_range straight
						// ahead.
						targetPosition = transform.forward * m_range + transform.position;
					}
					quadratic.SetTarget(targetPosition);
				}
				
				zAngle += m_angleBetween;
			}
		}
		else
		{
			//Mono
			// Spawn
			Vector3 spawnPosition = new Vector3(0f, 1f, 1.2f);
			if (m_spawnPoint == null)
			{
				spawnPosition = transform.position + (transform.rotation * spawnPosition);
			}
			else
			{
				spawnPosition = m_spawnPoint.transform.position;
			}
			
			Quaternion spawnRotation;
			
			if (m_autoAimMode != EAutoAimMode.NONE)
				spawnRotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, m_range, spawnPosition, m_autoAimLayers.value);
			else
				spawnRotation = transform.rotation;
			
			GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPosition, spawnRotation);
			projectile.GetComponent<CCommandHolder>().SetCommand(GetCommand(Actor));
			
			var straight = projectile.GetComponent<CStraightLineMovement>();
			if (straight)
			{
				// The single shot does the reverse of the fan: straight-line movement is off and
				// zigzag gets the range.
				straight.enabled = false;
			}
			
			var zigZag = projectile.GetComponent<CZigZagLinearMovement>();
			if (zigZag)
			{
				zigZag.SetDistance(m_range);
			}
			
			var quadratic = projectile.GetComponent<CQuadraticMovement>();
			if (quadratic)
			{
				Vector3 targetPosition;
				Transform target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
				if (target != null)
				{
					targetPosition = target.collider.bounds.center;
				}
				else
				{
					targetPosition = transform.forward * m_range + transform.position;
				}
				quadratic.SetTarget(targetPosition);
			}
		}

	}

	private ERulesReturn CanWalk(ERules rule)
	{
		// Walking is allowed only while enabled and not attacking; otherwise this rule abstains.
		return enabled && !IsAttacking() ? ERulesReturn.YES : ERulesReturn.DONT_CARE;
	}
}

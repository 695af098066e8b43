/*
 * On any hit to a vulnerable hero, rolls m_chance and, if it passes, tries to teleport the hero
 * m_radius away from the hit's origin. The point is chosen within 60 degrees either side of
 * straight away from the attacker, kept only if no wall lies between and the spot is valid for the
 * controller radius. Vector3.zero marks a failed try.
 */
using UnityEngine;

public class CEnchantArmorCoward : CArmorEnchantmentDefinition
{
	public float m_chance = 0.2f;
	public float m_radius = 5f;

	override public void Enchant(CHeroActor actor)
	{
		actor.RegisterCallback(EEvents.ON_ANY_HIT, 
			(EEvents id, object data)=>
			{
				if (actor.IsInvulnerable())
					return;

				if (Random.value <= m_chance)
				{
					Vector3 oldPos = actor.transform.position;
					CBaseCmd cmd = (CBaseCmd)data;
					if (cmd != null)
					{
						Vector3 direction = oldPos - cmd.Origin;
						direction.y = 0f;
						direction.Normalize();

						float x = direction.x;
						float y = direction.y;
						float z = direction.z;

						Vector3 dodgeDirection = new Vector3(-z, y, x);
						// The loop body runs once, then repeats while the post-decrement is above
						// 0 (values 7 down to 1), so there are up to 8 tries in all.
						int tentatives = 7;
						Vector3 newPos = Vector3.zero;

						do
						{
							float angle = Random.Range(-60f, 60f) * Mathf.Deg2Rad;

							// The point lies on an arc. For example, with direction (1,0,0), angle
							// 0 and radius 5, newPos is oldPos plus (5,0,0).
							newPos = oldPos + direction * m_radius * Mathf.Cos(angle) + dodgeDirection * m_radius * Mathf.Sin(angle);

							//If the new direction doesn't have walls and isnt invalid position then fix the y
							if (CUnityUtils.WallsBetweenHit(oldPos, newPos).point == Vector3.zero &&
								CUnityUtils.IsValidPosition(newPos, actor.GetComponent<CharacterController>().radius))
							{
								newPos = CUnityUtils.ProjectOnFloor(newPos);
							}
							else
								newPos = Vector3.zero;
						}while(newPos == Vector3.zero && tentatives --> 0);

						if (newPos != Vector3.zero)
							actor.ExternalExecute(new CSetPositionCmd(actor, newPos));
					}
				}
			}
		);
	} 
}

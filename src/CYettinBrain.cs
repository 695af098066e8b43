/*
 * Publishes the throw attack tool and its ignore range to the blackboard during preparation, under
 * the YETTIN_THROW keys.
 */
using UnityEngine;

public class CYettinBrain : CBrawlerBrain
{
	public CRangedAttack2 m_throwToll;
	public float m_throwIgnoreRange;

	protected override void LocalPreparations()
	{
		base.LocalPreparations();
		Blackboard.Write(EBlackboardVar.YETTIN_THROW, m_throwToll);
		Blackboard.Write(EBlackboardVar.YETTIN_THROW_IGNORE_RANGE, m_throwIgnoreRange);
	}

}

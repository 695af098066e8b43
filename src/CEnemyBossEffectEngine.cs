/*
 * Adds nothing to the enemy effect engine, so bosses use its behavior unchanged.
 */
using UnityEngine;

public class CEnemyBossEffectEngine : CEnemyEffectEngine
{
	
}

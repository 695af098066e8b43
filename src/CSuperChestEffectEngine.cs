/*
 * Behaves exactly like the chest effect engine it inherits from; it only adds an empty
 * constructor.
 */
using UnityEngine;

public class CSuperChestEffectEngine : CChestEffectEngine
{
	public CSuperChestEffectEngine() {}
}

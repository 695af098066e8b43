/*
 * Reuses the chest effects unchanged, including the chest-open slot.
 */
using UnityEngine;

public class CBossChestEffectEngine : CChestEffectEngine
{
}

/*
 * Adds nothing, so it behaves like CJezzWallEffectEngine with the same slots and sounds.
 */
using UnityEngine;

public class CJezzWallBigEffectEngine : CJezzWallEffectEngine
{
}

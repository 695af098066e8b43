/*
 * Declares the invulnerable creep's animation engine with nothing added to its base.
 */
using UnityEngine;

public class CBeholderInvulnerableCreepAnimationEngine : CBaseAnimationEngine2 {

}

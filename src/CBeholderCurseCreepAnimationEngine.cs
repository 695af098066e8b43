/*
 * Declares the curse creep's animation engine with nothing added to its base.
 */
using UnityEngine;

public class CBeholderCurseCreepAnimationEngine : CBaseAnimationEngine2 {

}

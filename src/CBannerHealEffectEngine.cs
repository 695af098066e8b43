/*
 * Banner effect engine that adds nothing to the inherited placement and death effects.
 */
using UnityEngine;

public class CBannerHealEffectEngine : CBannerEffectEngine
{

}

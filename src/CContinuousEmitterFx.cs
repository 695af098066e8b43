/*
 * Adds nothing to COneShotEmitterFx and behaves exactly like that emitter effect.
 */
using UnityEngine;

public class CContinuousEmitterFx : COneShotEmitterFx
{
}

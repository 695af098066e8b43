/*
 * Registers an empty handler on the actor's zero-life event, so the barrel adds no effect of its
 * own.
 */
using UnityEngine;

public class CBarrelEffectEngine : CBaseEffectEngine {

  public override void Start()
  {
    base.Start();
    Actor.RegisterCallback(EEvents.ON_ZERO_LIFE , Destroy );
  }

  protected void Destroy(EEvents p_id, object data)
  {
  }
}

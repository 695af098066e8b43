/*
 * Plays the effect named in m_deathFx at the prop's position when its life reaches zero.
 */
using UnityEngine;

public class CBreakablePropEffectEngine : CBaseEffectEngine
{
  public string m_deathFx;

  public override void Start ()
  {
    base.Start ();
    Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
  }
  
  private void Die(EEvents id , object data )
  {
    CFxManager.StaticPlay(m_deathFx, transform.position);
  }
}

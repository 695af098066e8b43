/*
 * Runs the fan's wind loop, its looping sound and its damage feedback. Start plays the spawn
 * effects and keeps handles to both loops, which Die and OnDisable stop; Die also plays the break
 * sound and the death slot. A hit picks a slot from its damage type and whether the command or any
 * parent is critical, and a life change at or below half starts the low-life smoke.
 */
using UnityEngine;

[CEffectSlot("WindLoop")]
[CEffectSlot("OnCriticalHit")]
[CEffectSlot("OnFireCriticalHit")]
[CEffectSlot("OnFireHit")]
[CEffectSlot("OnIceCriticalHit")]
[CEffectSlot("OnIceHit")]
[CEffectSlot("OnLowLife")]
[CEffectSlot("OnLightiningHit")]
[CEffectSlot("OnHit")]
[CEffectSlot("OnSpawn")]
[CEffectSlot("OnLightiningCriticalHit")]
[CEffectSlot("OnDeath")]
public class CBigFanEffectEngine : CBaseEffectEngine {

  private CFxOffset m_loopFx;

  private CFxOffset m_soundLoopFx;
  
  private CFxOffset m_smokeFX;

  public override void Start ()
  {
	base.Start ();
    
    Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
    Actor.RegisterCallback(EEvents.HIT_TAKEN, HitTaken);
    Actor.RegisterCallback(EEvents.CHANGE_LIFE, ChangeLife);
    
    CFxManager.GetInstance().PlayLink(this, "OnSpawn", EFxControl.Networked);
    m_loopFx = CFxManager.GetInstance().PlayLink(this, "WindLoop", EFxControl.NetworkedWithControl);
    PlaySound("Sounds/DM/Spells/FanStart");
    m_soundLoopFx = PlaySound("Sounds/DM/Spells/FanLoop");
  }

  protected void ChangeLife (EEvents p_id, object data)
  {
  	var life = Actor.GetComponent<CGPLife>();
  	// At or below 0.5 with no smoke held, the OnLowLife effect starts; above it, any held smoke is
  	// stopped and released.
  	if (life != null && life.GetLifePercent() <= 0.5f)
  	{
  		if(m_smokeFX != null)
  		{
  		  m_smokeFX.Stop();
  		}
  		else
  		{
  		  m_smokeFX = CFxManager.GetInstance().PlayLink(this, "OnLowLife", EFxControl.NetworkedWithControl);
  	    }
  	}
  	else
  	{
  	  StopAndClear(ref m_smokeFX);
  	}
  }
  
  protected void HitTaken (EEvents p_id, object data)
  {
    var cmd = data as CBaseCmd;
    bool makeCritical = false;
    var tmpCmd = cmd;
    // Walks up the Parent chain and stops at the first critical command, so a non-critical damage
    // command with a critical parent counts as critical.
    while (tmpCmd != null)
    {
      makeCritical = tmpCmd.m_critical;
      tmpCmd = tmpCmd.Parent;
      if(makeCritical)
        break;
    }
    // Only damage commands play a hit effect, and damage types outside the four cases play
    // nothing.
    var dataCmd = data as CDamageCmd;
    if (dataCmd != null)
    {
      switch (dataCmd.m_type)
      {
        case EDamageType.FIRE:
          if (makeCritical)
            CFxManager.GetInstance().PlayLink(this, "OnFireCriticalHit" , EFxControl.Networked);
          else
            CFxManager.GetInstance().PlayLink(this, "OnFireHit" , EFxControl.Networked);
          break;
        case EDamageType.ICE:
          if (makeCritical)
            CFxManager.GetInstance().PlayLink(this, "OnIceCriticalHit" , EFxControl.Networked);
          else
            CFxManager.GetInstance().PlayLink(this, "OnIceHit" , EFxControl.Networked);
          break;
        case EDamageType.LIGHTNING:
          if (makeCritical)
            CFxManager.GetInstance().PlayLink(this, "OnLightiningCriticalHit" , EFxControl.Networked);
          else
            CFxManager.GetInstance().PlayLink(this, "OnLightiningHit" , EFxControl.Networked);
          break;
        case EDamageType.NORMAL:
          if (makeCritical)
            CFxManager.GetInstance().PlayLink(this, "OnCriticalHit" , EFxControl.Networked);
          else
            CFxManager.GetInstance().PlayLink(this, "OnHit" , EFxControl.Networked);
          break;
      }
    }
  }

  private void Die (EEvents p_id, object data)
  {
    PlaySound("Sounds/DM/Spells/FanBreak");
    if(m_soundLoopFx != null)
    {
      m_soundLoopFx.Stop();
    }
    if(m_loopFx != null)
    {
      m_loopFx.Stop();
    }
    CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
  }

  /// <summary>
  /// Stops and releases both loop handles so they do not outlive the fan.
  /// </summary>
  protected override void OnDisable ()
  {
    base.OnDisable ();
    StopAndClear(ref m_soundLoopFx);
    StopAndClear(ref m_loopFx);
  }
}

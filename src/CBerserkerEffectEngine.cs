/*
 * Adds rage feedback and attack sounds to the basic enemy effects. Entering CStatusRage plays the
 * Enrage effect, tints the background magenta with no time limit and switches attacks to the rage
 * sound plus a delayed second-hit sound; leaving rage only clears the flag. The enrage effect is
 * stopped on death and in StopAllStates, and the hat renderer is hidden while possessed.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
[CEffectSlot("Enrage")]
public class CBerserkerEffectEngine : CEnemyBasicEffectEngine
{
  public Color m_berserkerColor = Color.magenta;
  public Renderer m_hat;
  private bool m_isEnrange = false;

  private CFxOffset m_enrage;

  /// <summary>
  /// data is the tint duration as a float; StatusEnter passes positive infinity.
  /// </summary>
  protected virtual void SetEnrage (EEvents id, object data)
   {
    m_enrage = CFxManager.GetInstance().PlayLink(this, "Enrage", EFxControl.NetworkedWithControl);
     SetBackgroundColor(m_berserkerColor , (float)data);
  }

  public void RageAttack()
  {
    PlaySound(m_soundBerserkAttackDelay, "Sounds/Enemies/Berserker/BerserkAttack");
    CallAsync(m_soundBerserkAttackSecondHitDelay , new AsyncOp(AttackSecondHit));
  }

  /// <summary>
  /// Runs after the second-hit delay and plays only while the attack captured in StartAttack is
  /// still under way.
  /// </summary>
  public void AttackSecondHit()
  {
    if(m_attack.IsOnCourse())
    {
      PlaySound(0, "Sounds/Enemies/Berserker/BerserkAttack");
    }
  }

  protected override void HitTaken(EEvents p_id, object data)
  {
    base.HitTaken(p_id , data);
    PlaySound(m_soundBerserkHitTakenDelay, "Sounds/Enemies/Berserker/HitTaken");
  }

  protected override void Die(EEvents p_id, object data)
  {
    if(m_enrage != null)
    {
      m_enrage.Stop();
    }
    base.Die(p_id , data);
    PlaySound(m_soundBerserkDeathDelay, "Sounds/Enemies/Berserker/Death");
  }

  protected override void StartAttack(EEvents id, object data)
  {
    base.StartAttack(id, data);
    CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
    // Captured only when data is a CClockedBrainTool; otherwise m_attack keeps the previous
    // attack.
    if(data is CClockedBrainTool)
    {
      m_attack = (CClockedBrainTool)data;
    }
    if(m_isEnrange)
    {
      RageAttack();
    }
    else
    {
      PlaySound(m_soundAttackDelay, "Sounds/Enemies/Berserker/Attack");
    }
  }

  protected override void StatusEnter(EEvents id, object data)
  {
    // Null data is ignored, and statuses other than rage go to the base handler.
    if(data == null) return;

    if(data is CStatusRage)
    {
      SetEnrage(id , float.PositiveInfinity);
      m_isEnrange = true;
      PlaySound(0, "Sounds/Enemies/Berserker/Berserk");
    }
    else
    {
      base.StatusEnter(id, data);
    }
  }

  protected override void StatusRemoval(EEvents id, object data)
  {
    if(data == null) return;

    if(data is CStatusRage)
    {
      m_isEnrange = false;
    }
    else
    {
      base.StatusRemoval(id, data);
    }
  }

  protected override void StopAllStates()
  {
    base.StopAllStates();
    StopAndClear(ref m_enrage);
  }

  CClockedBrainTool m_attack;
  public float m_soundAttackDelay = 0.1f;
  public float m_soundBerserkAttackDelay;
  public float m_soundBerserkAttackSecondHitDelay = 0.17f;
  public float m_soundBerserkDeathDelay = 0.1f;
  public float m_soundBerserkHitTakenDelay = 0.1f;

  public override void SpecificPossessChanges ()
  {
    base.SpecificPossessChanges ();
    if(m_hat)
    {
      m_hat.enabled = false;
    }
  }
  public override void SpecificPossessOutChanges ()
  {
    
    base.SpecificPossessOutChanges ();
    if(m_hat)
    {
      m_hat.enabled = true;
    }
  }
}

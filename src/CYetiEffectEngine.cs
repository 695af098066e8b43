/*
 * Adds yeti behaviour to the basic enemy engine. It plays a networked start-attack link, swaps the
 * hat renderers when the yeti is possessed and released, and destroys a hand particle effect on
 * every peer when the yeti dies. A backstab hit marks the yeti, so a later death skips the base
 * death handling.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
public class CYetiEffectEngine : CEnemyBasicEffectEngine
{
	bool m_backstab = false;
  public float m_soundAttackDelay;
  public float m_soundHitTakenDelay;
  public float m_soundDeathDelay;
  public float m_soundSpecialAttackDelay;
  public Renderer m_hatRenderer;
  public Renderer m_noHatRenderer;

  public GameObject m_handParticleEffect;

  public CYetiEffectEngine() {}
  public override void Start()
  {
    base.Start();
    Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(Backstab));
  }
  protected override void HitTaken(EEvents p_id, object data)
  {
    base.HitTaken(p_id, data);
  }

  [CriticalRPC]
  protected void KillIceFxRPC()
  {
  	Destroy(m_handParticleEffect);
  }

  protected override void Die(EEvents p_id, object data)
  {
  	//Going to sync this on all clients
  	CNetwork.Call("KillIceFxRPC", this, RPCMode.All, new object[0]);
  	
  	// The backstab flag is never cleared once set, so the base death effects are skipped after a
  	// backstab, although the ice effect has already been removed above.
  	if (m_backstab)
  		return;
  		
     base.Die(p_id, data);
  }

  protected override void StartAttack(EEvents id, object data)
  {
    base.StartAttack(id, data);
    CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
  }

  private void Backstab(EEvents id, object data)
  {
  	m_backstab = true;
  }

  public override void SpecificPossessChanges()
  {
    base.SpecificPossessChanges();
    if (m_hatRenderer) m_hatRenderer.enabled = false;
    if (m_noHatRenderer) m_noHatRenderer.enabled = true;
  }

  public override void SpecificPossessOutChanges()
  {
    base.SpecificPossessOutChanges();
    if (m_hatRenderer) m_hatRenderer.enabled = true;
    if (m_noHatRenderer) m_noHatRenderer.enabled = false;
  }
}

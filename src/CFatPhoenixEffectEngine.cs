/*
 * Adds the fat phoenix's jump, crush, breed and morph effects on top of the special enemy engine,
 * registering its handlers in Start after the base ones. The jump's flying effect is kept under
 * control so an interrupted jump can stop it, and possession swaps which body renderer shows.
 */
using UnityEngine;

[CEffectSlot("OnBreed")]
[CEffectSlot("OnCrush")]
[CEffectSlot("OnJumpStart")]
[CEffectSlot("OnMorph")]
public class CFatPhoenixEffectEngine : CEnemySpecialEffectEngine
{
    public Renderer m_originalRenderer;
    public Renderer m_noHatRenderer;
    
    /// <summary>
    /// Held from JumpStart so that JumpInterrupt can stop the flight effect.
    /// </summary>
    private CFxOffset m_jumpFlyingSound;
    
    public override void Start()
    {
        base.Start();
        
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_START, JumpStart);
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_IMPACT, JumpImpact);
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, Breed);
        Actor.RegisterCallback(EEvents.PHOENIX_START_MORPH, Morph);
        // At zero life the mesh vanishes here, alongside the death handling the base registered in
        // Awake.
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Vanish);
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_INTERRUPT, JumpInterrupt);
    }
    
    private void Vanish(EEvents p_id, object data)
    {
        VanishMesh(true);
    }

    private void JumpInterrupt(EEvents p_id, object data)
    {
        if (m_jumpFlyingSound != null)
            m_jumpFlyingSound.Stop();
    }		

    private void Breed(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnBreed", EFxControl.Networked);
    }

    private void JumpStart(EEvents id, object data)
    {
        m_jumpFlyingSound = CFxManager.GetInstance().PlayLink(this, "OnJumpStart", EFxControl.NetworkedWithControl);
    }
    
    private void JumpImpact(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnCrush", EFxControl.Networked);
    }
    
    private void Morph(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnMorph", EFxControl.Networked);
    }
    
    public override void SpecificPossessChanges()
    {
        // Runs after the base hat and projector changes, then hides the original renderer and
        // shows the no-hat one; SpecificPossessOutChanges reverses the swap.
        base.SpecificPossessChanges();
        if (m_originalRenderer)
           m_originalRenderer.enabled = false;
        if (m_noHatRenderer)
            m_noHatRenderer.enabled = true;
    }

    public override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();
        if (m_originalRenderer)
           m_originalRenderer.enabled = true;
        if (m_noHatRenderer)
            m_noHatRenderer.enabled = false;
    }
}

/*
 * Plays laser and morph effects and a hit sound for the small phoenix. It also swaps between two
 * renderers when the phoenix is possessed or released. Start registers the cooldown and morph
 * events. Die depends on a CSkillSmallPhoenixMorph component on the same object.
 */
using System;
using UnityEngine;
using Object = System.Object;

[CEffectSlot("OnLaser")]
[CEffectSlot("OnMorph")]
public class CSmallPhoenixEffectEngine : CEnemySpecialEffectEngine
{
    public Renderer m_noHatRenderer;
    public Renderer m_originalRenderer;

    public override void Start()
    {
        base.Start();

        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(StartCooldown));
        Actor.RegisterCallback(EEvents.PHOENIX_START_MORPH, new DActorSystemEvent(Morph));
        
    }

    private void Morph(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnMorph", EFxControl.Networked);
    }

    /// <summary>
    /// Any cooldown-skill start plays the laser slot, whatever skill data carries.
    /// </summary>
    private void StartCooldown(EEvents id, Object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnLaser", EFxControl.Networked);
    }

    protected override void Die(EEvents p_id, object data)
    {
        // base.Die runs only when Xunxo() on the morph component returns false. The mesh vanishes
        // in both cases. GetComponent must find that component for this line to work.
        if (!GetComponent<CSkillSmallPhoenixMorph>().Xunxo())
        {
            base.Die(p_id, data);
        }

        VanishMesh(true);
    }

    public override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();

        // Possession shows the no-hat renderer in place of the original, and
        // SpecificPossessOutChanges reverses it. Each renderer is skipped if unassigned.
        if (m_originalRenderer)
        {
            m_originalRenderer.enabled = false;
        }
        if (m_noHatRenderer)
        {
            m_noHatRenderer.enabled = true;
        }
    }
    public override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();

        if (m_noHatRenderer)
        {
            m_noHatRenderer.enabled = false;
        }
        if (m_originalRenderer)
        {
            m_originalRenderer.enabled = true;
        }
    }
    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound("Sounds/Enemies/AK/SmallPhoenix/HitTaken");
    }
}

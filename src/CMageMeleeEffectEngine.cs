/*
 * Adds delayed sounds to a melee mage enemy's hits, attacks and death, and swaps its hat renderers
 * when it is possessed or released. A backstab hit sets a flag that makes later death handling
 * return early, so neither the death sound nor the base death handling runs for that enemy.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
public class CMageMeleeEffectEngine : CEnemyBasicEffectEngine
{
    /// <summary>
    /// Set by Backstab and never cleared in this class, so one backstab hit suppresses Die for the
    /// rest of the object's life.
    /// </summary>
    private bool m_backstab;

    public float m_soundAttackDelay;

    public float m_soundHitTakenDelay;

    public float m_soundDeathDelay;

    public float m_soundSpecialAttackDelay;

    public Renderer m_hatRenderer;

    public Renderer m_noHatRenderer;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, Backstab);
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound(m_soundHitTakenDelay, "Sounds/Enemies/AK/MageMelee/HitTaken");
    }

    protected override void Die(EEvents p_id, object data)
    {
        if (m_backstab)
        {
            return;
        }
        PlaySound(m_soundDeathDelay, "Sounds/Enemies/AK/MageMelee/Death");
        base.Die(p_id, data);
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
        // Ranged attack type 2 gets the ray sound and returns; any other attack data plays the
        // normal attack sound.
        if (data is CRangedAttack2)
        {
            PlaySound(m_soundSpecialAttackDelay, "Sounds/Enemies/AK/MageMelee/Ray");
            return;
        }
        PlaySound(m_soundAttackDelay, "Enemies/MageMelee/Attack");
    }

    private void Backstab(EEvents id, object data)
    {
        m_backstab = true;
    }

    public override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        // Unity's bool conversion treats an unassigned or destroyed renderer as false, so either
        // renderer may be left empty.
        if (m_hatRenderer)
        {
            m_hatRenderer.enabled = false;
        }
        if (m_noHatRenderer)
        {
            m_noHatRenderer.enabled = true;
        }
    }

    public override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();
        if (m_hatRenderer)
        {
            m_hatRenderer.enabled = true;
        }
        if (m_noHatRenderer)
        {
            m_noHatRenderer.enabled = false;
        }
    }
}

/*
 * A ranged attack whose damage grows with accumulated charge time, fed by callers through
 * UpdateCharge. Charge is lost on any hit, on starting to move, and when held up to
 * m_maxChargeTime. Each deploy writes the scaled damage into the command holder's damage
 * component.
 */
using UnityEngine;

public class CChargeRangedAttack : CRangedAttack2
{
    public float m_fullChargeTime = 3.0f;
    public float m_maxChargeTime = 7.0f;
    public float m_maxDamage = 30.0f;
    public float m_minDamage = 3.0f;
    public float m_chargeTime = 0;
    public float m_chargeRange = 20.0f;

    public float ChargeRange { get { return m_chargeRange; } }
    /// <summary>
    /// Clamped to 0..1 for non-negative charge: with a full time of 3, 1.5 s gives 0.5, and
    /// anything from 3 s up gives 1.
    /// </summary>
    public float Charge { get { return Mathf.Min(m_chargeTime, m_fullChargeTime) / m_fullChargeTime; } }
    public bool IsCharged { get { return m_chargeTime >= m_fullChargeTime; } }

    public void UpdateCharge(float delta)
    {
        m_chargeTime += delta;
        // Overholding drops the charge: with the defaults it resets to 0 once 7 s are reached.
        if (m_chargeTime >= m_maxChargeTime) {
            Uncharge();
        }
    }

    public void Uncharge()
    {
        m_chargeTime = 0;
    }

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, Reset);
        Actor.RegisterCallback(EEvents.ON_START_MOVING, Reset);
        Uncharge();
    }

    public void Reset(EEvents id, object data)
    {
        Uncharge();
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        UpdateProjectile();
    }

    void UpdateProjectile()
    {
        CDamageCmdUnity damageObject = m_commandHolder.GetComponent<CDamageCmdUnity>();
        if(damageObject != null)
        {
            // Damage is linear from min to max and truncated: with the defaults and a Charge of
            // 0.5, 3 + 0.5 × 27 = 16.5 becomes 16.
            damageObject.m_damage = (int)(m_minDamage + Charge * (m_maxDamage - m_minDamage));
        }
    }
}

/*
 * Ranged attack that can be used only within m_activeTimeAfterOrder seconds of the last Authorize
 * call, and using it spends the authorization.
 */
using UnityEngine;

public class CGnollSpecialAttack : CRangedAttack2
{
    private float m_lastGoblinOrder;
    /// <summary>
    /// Static count of live instances shared by all of them, raised in Awake and lowered in
    /// OnDestroy.
    /// </summary>
    public static int m_numberOfActives = 0;

    public float m_activeTimeAfterOrder = 3;

    protected override void Awake()
    {
        base.Awake();
        // Places the last order one full window in the past, so no authorization remains once time
        // moves on.
        m_lastGoblinOrder = Time.time - m_activeTimeAfterOrder;
        m_numberOfActives++;
    }

    public void OnDestroy()
    {
        m_numberOfActives--;
    }

    public override bool CanUse()
    {
        return ((Time.time - m_lastGoblinOrder) <= m_activeTimeAfterOrder) && base.CanUse();
    }

    public void Authorize()
    {
        m_lastGoblinOrder = Time.time;
    }

    protected override void OnUse()
    {
        base.OnUse();
        // Spends the order the same way Awake does, so a new Authorize is needed before the next
        // use.
        m_lastGoblinOrder = Time.time - m_activeTimeAfterOrder;
    }
}

/*
 * Gives the ninja rat hit, death and attack sounds, each after its own delay field. Attacks tell
 * shuriken from acid by comparing the event's tool with the two assigned tools, and only the
 * shuriken also plays the attack effect.
 */
using UnityEngine;

[CEffectSlot("OnStartAttack")]
public class CRatEffectEngine : CEnemySpecialEffectEngine
{
    public float m_soundHitTakenDelay, m_soundDeathDelay, m_soundAcidAttackDelay, m_soundShurikenAttackDelay;

    public CClockedBrainTool m_shuriken;
    public CClockedBrainTool m_acid;


    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound(m_soundHitTakenDelay, "Sounds/Enemies/NinjaRat/HitTaken");
    }

    protected override void Die(EEvents p_id, object data)
    {
        base.Die(p_id, data);
        VanishMesh();
        PlaySound(m_soundDeathDelay, "Sounds/Enemies/NinjaRat/Death");
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);

        // Attacks whose data is not a clocked tool get only the base reaction.
        if (!(data is CClockedBrainTool))
            return;

        // A tool matching neither assigned field plays nothing extra.
        if( (data as CClockedBrainTool) == m_shuriken)
        {
            CFxManager.GetInstance().PlayLink(this, "OnStartAttack");
            PlaySound(m_soundShurikenAttackDelay, "Sounds/Enemies/NinjaRat/ShurikenThrow");
        }
        else if((data as CClockedBrainTool) == m_acid)
        {
            PlaySound(m_soundAcidAttackDelay, "Sounds/Enemies/NinjaRat/AcidThrow");
        }
    }
}

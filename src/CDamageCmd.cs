/*
 * Command that deals direct damage to the target after a hit check, adding the source actor's
 * damage bonus and multiplier.
 */
using UnityEngine;
public class CDamageCmd : CBaseCmd
{
    public int m_damage;
    public CHitInflictInfo m_hitPercentage;
    public EDamageType m_type;
    public bool m_useArmor;

    /// <summary>
    /// The shorter constructors default to NORMAL type, armor applied and a newly made
    /// CHitInflictInfo.
    /// </summary>
    public CDamageCmd(CActor source, int damage) : this(source, damage, EDamageType.NORMAL, true) { }
    public CDamageCmd(CActor source, int damage, bool useArmor) : this(source, damage, EDamageType.NORMAL, useArmor) { }
    public CDamageCmd(CActor source, int damage, EDamageType type) : this(source, damage, type, true) { }
    public CDamageCmd(CActor source, int damage, EDamageType type, bool useArmor) : this(source, damage, type, useArmor, new CHitInflictInfo()) { }
    public CDamageCmd(CActor source, int damage, CHitInflictInfo intensity, EDamageType type) : this(source, damage, type, true, intensity) { }
    public CDamageCmd(CActor source, int damage, EDamageType type, bool useArmor, CHitInflictInfo intensity)
        : base(source)
    {
        m_damage = damage;
        m_type = type;
        m_useArmor = useArmor;
        m_hitPercentage = intensity;
    }
    public override void Execute(CActor actor)
    {

        // Damage is applied only when TakeHit accepts the stored hit intensity.
        if (actor.TakeHit(m_hitPercentage.GetIntensity()))
        {
            float extraDamage = 0;
            float damageMultiplier = 1;

            // Without a source the base damage is used as is, with a bonus of 0 and a multiplier
            // of 1.
            if (Source != null)
            {
                extraDamage = Source.GetDamageBonus();
                damageMultiplier = Source.GetDamageMultiplier();
            }

            // The bonus is added before multiplying and the result is truncated toward zero: 10
            // damage with bonus 2 and multiplier 1.5 gives 18, and with multiplier 1.25 gives 15.
            int damageToTake = (int)((m_damage + extraDamage) * damageMultiplier);
            actor.TakeDamage(damageToTake, m_useArmor);
        }
    }
}

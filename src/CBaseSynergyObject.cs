/*
 * Shared base for synergy objects. It holds the element that decides how passive objects react,
 * plus static tuning values grouped by pulse, inferno and projectile effects. The values are
 * public statics, so a change applies to every instance at once.
 */
using UnityEngine;

public class CBaseSynergyObject : CCriticalComponent
{
    /// <summary>
    /// Compared between objects; CAreaSynergyObject skips a projectile whose element matches its
    /// own.
    /// </summary>
    public EDamageType m_damageType;

    #region Statics
    public static int K_PULSE_FIRE_DAMAGE = 36;
    public static int K_PULSE_FIRE_BURN_DAMAGE = 12;
    public static float K_PULSE_FIRE_BURN_DURATION = 3.0f;
    public static float K_PULSE_ICE_STUN_DURATION = 4.0f;
    public static int K_PULSE_BLADES_DAMAGE = 60;
    public static int K_PULSE_CURSE_DAMAGE = 20;
    public static float K_PULSE_CURSE_ARMOR_REDUCTION = 0.4f;
    public static float K_PULSE_CURSE_DURATION = 5.0f;
    public static int K_PULSE_ELETRIC_DAMAGE = 48;
    public static float K_PULSE_ELETRIC_STUN_DURATION = 4.0f;
    public static int K_PULSE_HOLY_HEAL_VALUE = 20;

    public static int K_INFERNO_FIRE_DAMAGE = 10;
    public static int K_INFERNO_FIRE_BURN_DAMAGE = 10;
    public static float K_INFERNO_FIRE_BURN_DURATION = 2.0f;
    public static float K_INFERNO_ICE_STUN_DURATION = 4.0f;
    public static int K_INFERNO_BLADES_DAMAGE = 60;
    public static int K_INFERNO_CURSE_DAMAGE = 20;
    public static float K_INFERNO_CURSE_ARMOR_REDUCTION = 0.4f;
    public static float K_INFERNO_CURSE_DURATION = 5.0f;
    public static int K_INFERNO_ELETRIC_DAMAGE = 20;
    public static float K_INFERNO_ELETRIC_STUN_DURATION = 4.0f;
    public static int K_INFERNO_HOLY_HEAL_VALUE = 30;
    public static int K_INFERNO_HOLY_DAMAGE = 20;
    public static float K_INFERNO_HOLY_STUN_DURATION = 3.0f;

    /// <summary>
    /// Read by CAreaSynergyObject when it adds fire or ice commands to a projectile passing
    /// through.
    /// </summary>
    public static int K_PROJECTILE_FIRE_DAMAGE = 8;
    public static int K_PROJECTILE_FIRE_BURN_DAMAGE = 6;
    public static float K_PROJECTILE_FIRE_BURN_DURATION = 2;
    public static int K_PROJECTILE_ICE_DAMAGE = 8;
    public static float K_PROJECTILE_ICE_SLOW_DURATION = 4;
    public static float K_PROJECTILE_ICE_SLOW_POWER = 0.5f;
    #endregion

}

/*
 * Attaches a loop effect and a shield effect to a projectile for each distinct damage type passed
 * to AddElement, and stops all of them when the object is disabled. m_types records the order in
 * which types arrive, and m_fxs holds the effect handles for each type. KillFxs clears both
 * together so they stay in step.
 */
using UnityEngine;
using System.Collections.Generic;

public class CProjectileSynergyFxEngine : CBaseEffectEngine
{
  
    private static string PROJECTILES_SYNERGY_FX_PATH = "Fxs/Synergy/Projectiles/";

    private static Dictionary<EDamageType, string> FX_PROJECTILE_LOOP = new Dictionary<EDamageType, string>()
    {
        {EDamageType.FIRE, PROJECTILES_SYNERGY_FX_PATH + "loopFire"},
        {EDamageType.ICE, PROJECTILES_SYNERGY_FX_PATH + "loopIce"},
        {EDamageType.BLADES, PROJECTILES_SYNERGY_FX_PATH + "loopBlades"},
        {EDamageType.CURSE, PROJECTILES_SYNERGY_FX_PATH + "loopCurse"},
        {EDamageType.HOLY, PROJECTILES_SYNERGY_FX_PATH + "loopHoly"}, 
        {EDamageType.LIGHTNING, PROJECTILES_SYNERGY_FX_PATH + "loopLighting"}
    };

    private static Dictionary<EDamageType, string> FX_PROJECTILE_SHIELD = new Dictionary<EDamageType, string>()
    {
        {EDamageType.FIRE, PROJECTILES_SYNERGY_FX_PATH + "shieldFire"},
        {EDamageType.ICE, PROJECTILES_SYNERGY_FX_PATH + "shieldIce"},
        {EDamageType.BLADES, PROJECTILES_SYNERGY_FX_PATH + "shieldBlades"},
        {EDamageType.CURSE, PROJECTILES_SYNERGY_FX_PATH + "shieldCurse"},
        {EDamageType.HOLY, PROJECTILES_SYNERGY_FX_PATH + "shieldHoly"}, 
        {EDamageType.LIGHTNING, PROJECTILES_SYNERGY_FX_PATH + "shieldLighting"}
    };

    /// <summary>
    /// The arrival order matters, because its count picks the shield variant.
    /// </summary>
    private List<EDamageType> m_types = new List<EDamageType>();
    private Dictionary<EDamageType, List<CFxOffset>> m_fxs = new Dictionary<EDamageType, List<CFxOffset>>();

    protected override void OnDisable()
    {
        base.OnDisable();
        KillFxs();
    }

    /// <summary>
    /// Stops every stored effect, then empties each list and both collections, so a re-enabled
    /// object starts with no types.
    /// </summary>
    private void KillFxs()
    {
        foreach (KeyValuePair<EDamageType, List<CFxOffset>> fxs in m_fxs)
        {
            foreach (CFxOffset fx in fxs.Value)
            {
                fx.Stop();
            }
            fxs.Value.Clear();
        }
        m_fxs.Clear();
        m_types.Clear();
    }

    /// <summary>
    /// Ignores a type that was already added. The new count is appended to the shield path: the
    /// first type, FIRE, uses shieldFire1, and a second type, ICE, uses shieldIce2. A null result
    /// from StaticPlay is not stored. A type absent from the tables, such as NORMAL, throws at the
    /// loop lookup.
    /// </summary>
    public void AddElement(EDamageType type)
    {
        if (m_types.Contains(type))
        {
            return;
        }
        m_types.Add(type);
        m_fxs.Add(type, new List<CFxOffset>());
        CFxOffset loopFx = CFxManager.StaticPlay(FX_PROJECTILE_LOOP[type], gameObject, EFxControl.NetworkedWithControl);
        if (loopFx != null)
        {
            m_fxs[type].Add(loopFx);
        }
        CFxOffset shieldFx = CFxManager.StaticPlay(FX_PROJECTILE_SHIELD[type] + m_types.Count, gameObject, EFxControl.NetworkedWithControl);
        if (shieldFx != null)
        {
            m_fxs[type].Add(shieldFx);
        }
    }
}

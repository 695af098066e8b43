/*
 * A passive area reacts to active objects by element. A damage hit makes a pulse, a push spawns a
 * networked inferno aimed along the push direction, and a projectile of another element gains
 * extra commands and an effect element. Swings do nothing.
 */
using UnityEngine;

public class CAreaSynergyObject : CPassiveSynergyObject
{
    protected override void InteractToDamage(CDamageSynergyObject dso)
    {
        CreatesPulse(dso, this);
    }

    protected override void InteractToPush(CPushSynergyObject pso)
    {
        UnityEngine.GameObject infernoPrefab = CGameDirector.GetInstance().SynergyFactory.GetInfernoPrefab();
        // With no inferno prefab set in the factory, a push has no effect.
        if (infernoPrefab)
        {
            UnityEngine.GameObject instance = (UnityEngine.GameObject)CNetwork.Instantiate(
                infernoPrefab, pso.transform.position, UnityEngine.Quaternion.LookRotation(pso.Direction));
            CInfernoActor inferno = instance.GetRequiredComponent<CInfernoActor>();
            // The inferno's damage is credited to the pusher's source but uses this area's
            // element.
            inferno.SetDamageType(pso.m_source, m_damageType);
        }
    }

    protected override void InteractToProjectile(CProjectileSynergyObject aso)
    {
        CCommandHolder holder = aso.GetComponent<CCommandHolder>();
        // Projectiles without a command are ignored, since the added commands reuse that command's
        // source.
        if (!holder || holder.GetCommand() == null)
            return;

        if (aso.m_damageType == this.m_damageType)
            return;

        // Only FIRE and ICE add commands, each with a 5.0 radius on the Enemy layer; other
        // elements reach only the effect step below.
        switch (m_damageType)
        {
            case EDamageType.FIRE:
                holder.AddCommand(new CDamageCmd(holder.GetCommand().m_source, K_PROJECTILE_FIRE_DAMAGE));
                holder.AddCommand(new CBurnDamageAreaCmd(holder.GetCommand().m_source, 
                    5.0f, K_PROJECTILE_FIRE_BURN_DAMAGE, K_PROJECTILE_FIRE_BURN_DURATION, UnityEngine.LayerMask.NameToLayer("Enemy")));
                break;
            case EDamageType.ICE:
                holder.AddCommand(new CDamageCmd(holder.GetCommand().m_source, K_PROJECTILE_ICE_DAMAGE));
                holder.AddCommand(new CSlowAreaCmd(holder.GetCommand().m_source, 
                    5.0f, K_PROJECTILE_ICE_SLOW_POWER, K_PROJECTILE_ICE_SLOW_DURATION, UnityEngine.LayerMask.NameToLayer("Enemy")));
                break;
        }

        CProjectileSynergyFxEngine fx = aso.GetComponent<CProjectileSynergyFxEngine>();
        if (fx != null)
            fx.AddElement(m_damageType);
    }

    protected override void InteractToSwing(CSwingSynergyObject aso)
    {
    }

}

/*
 * AI frenzy skill whose cooldown is rerolled between m_minCooldown and m_maxCooldown on every
 * reset, and which is usable only while thrown treant axes exist within 200 units. Deploy switches
 * frenzy on for the axe arm and ranged attack; end and interrupt switch it off.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeFrenzyPve")]
public class CTreantAxeFrenzyPve : CCooldownSkill2
{
    public int m_axeToSpawn;
    public float m_minCooldown;
    public float m_maxCooldown;
    
    public override void Start()
    {
        base.Start();
        // Resetting at start gives the first use a random cooldown as well.
        Reset();
    }

    protected override void OnDeploy ()
    {
        base.OnDeploy();
        
        GetComponent<CTreantAxeArm>().SetFrenzy(true);

        CTreantRangedAttack rangedAttack = GetComponent<CTreantRangedAttack>();
        rangedAttack.SetFrenzy(true);
    }

    protected override void OnEnd ()
    {
        base.OnEnd ();

        GetComponent<CTreantRangedAttack>().SetFrenzy(false);
        GetComponent<CTreantAxeArm>().SetFrenzy(false);
    }

    protected override void OnInterrupt ()
    {
        base.OnInterrupt ();

        GetComponent<CTreantRangedAttack>().SetFrenzy(false);
        GetComponent<CTreantAxeArm>().SetFrenzy(false);
    }
    
    public override void Reset ()
    {
        // The new cooldown is set before base.Reset runs; for example, min 10 and max 20 can give
        // 13.7.
        m_cooldown = UnityEngine.Random.Range(m_minCooldown, m_maxCooldown);
        base.Reset();
    }
    
    public override bool CanUse()
    {
        Collider[] allPlayersAxes = Physics.OverlapSphere(transform.position, 200, 1 << LayerMask.NameToLayer("OtherPlayerTargets"));
        
        List<Collider> userAxes = new List<Collider>();
        
        for (int i = allPlayersAxes.Length - 1; i >= 0; --i )
        {
            if (allPlayersAxes[i].GetComponent<CTreantAxeProjectileActor>())
            {
                userAxes.Add(allPlayersAxes[i]);
            } 
        }
        
        // With no axes in range, the cooldown is rerolled and Reset is called again on each such
        // check.
        if (userAxes.Count <= 0)
        {
            Reset();
            return false;
        }
        
        return base.CanUse();
    }
}

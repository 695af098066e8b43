/*
 * Frenzy skill for a player-commanded treant: from deploy until it ends or is interrupted, frenzy
 * is on for both the ranged attack and the axe arm on this object. Releasing the roll button while
 * it runs interrupts it.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeFrenzy")]
public class CTreantAxeFrenzy : CCooldownSkill2
{
    private CAsyncOpBundle          m_bundle;       
    
    private void Update ()
    {
        // Requires a CEnemyCommanderInputBrain on this object, looked up every frame.
        CGameplayJoystick gameplayJoystick =  GetComponent<CEnemyCommanderInputBrain>().GetGameplayJoystick();
        
        if (IsOnCourse() && gameplayJoystick.RollButtonUp() )
            Interrupt();
    }
    
    protected override void OnDeploy ()
    {
        base.OnDeploy ();
        
        GetComponent<CTreantRangedAttack>().SetFrenzy(true);
        GetComponent<CTreantAxeArm>().SetFrenzy(true);
    }
    
    protected override void OnInterrupt ()
    {
        base.OnInterrupt ();
        
        GetComponent<CTreantRangedAttack>().SetFrenzy(false);
        GetComponent<CTreantAxeArm>().SetFrenzy(false);
    }

    protected override void OnEnd ()
    {
        base.OnEnd ();
        
        GetComponent<CTreantRangedAttack>().SetFrenzy(false);
        GetComponent<CTreantAxeArm>().SetFrenzy(false);
    }
}

/*
 * Visual and sound loops for a thrown treant axe: on creation it plays the summon effect and keeps
 * handles to the idle effect and the spinning sound so they can be stopped. AXES_FRENZY swaps the
 * idle loop for its berserk form and toggles a berserk sound loop, and zero life stops every loop
 * and plays a break sound.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeEffectEngine")]
[CEffectSlot("OnBerserkLoopSound")]
[CEffectSlot("IdleBerserk")]
[CEffectSlot("Idle")]
[CEffectSlot("OnSummon")]
[CEffectSlot("SpinningSound")]
public class CTreantAxeEffectEngine : CEnemyBasicEffectEngine
{
    private CFxOffset m_idleFx;
    private CFxOffset m_spinningSound;
    private CFxOffset m_berserkLoopSound;
    
    public override void Awake()
    {
        base.Awake();
        
        PlayLink("OnSummon", EFxControl.Networked);
        m_idleFx = PlayLink("Idle",EFxControl.NetworkedWithControl);
        m_spinningSound = PlayLink("SpinningSound",EFxControl.NetworkedWithControl);        
            
        Actor.RegisterCallback(EEvents.AXES_FRENZY,delegate(EEvents id, System.Object data)
        { 
            // The current idle loop is stopped first so only one idle variant plays.
            StopAndClear(ref m_idleFx);

            // The event data must be a boxed bool; any other type throws on this cast.
            bool isBerserk = (bool)data;
            if(isBerserk)
            {
                m_idleFx =  PlayLink("IdleBerserk",EFxControl.NetworkedWithControl);
                m_berserkLoopSound = PlayLink("OnBerserkLoopSound",EFxControl.NetworkedWithControl);      
            }
            else
            {
                m_idleFx =  PlayLink("Idle",EFxControl.NetworkedWithControl);
                StopAndClear(ref m_berserkLoopSound);          
            }    
        });
        
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,delegate(EEvents id, System.Object data)
        { 
             StopAndClear(ref m_idleFx);
             StopAndClear(ref m_berserkLoopSound);
             StopAndClear(ref m_spinningSound);
            
             PlaySound(0, "Sounds/Enemies/CK/Treant/AxeBreak");   
        });
    }
}

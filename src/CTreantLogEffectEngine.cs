/*
 * Effects for a rolling log: the owner starts the summon effect, the rolling sound, and an idle
 * effect chosen by m_isBerserk, while every copy stops the rolling sound and plays the death
 * effect when straight-line movement ends.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantLogEffectEngine")]
[CEffectSlot("Idle")]
[CEffectSlot("RollingSound")]
[CEffectSlot("IdleBerserk")]
public class CTreantLogEffectEngine : CEnemyBasicEffectEngine
{
    public bool m_isBerserk = false;
    
    private CFxOffset m_rollingSound;
             
    public override void Awake()
    {
        base.Awake();

        if(CNetwork.IsMine(this))
        {   
            PlayLink("OnSummon", EFxControl.Networked);         
            m_rollingSound = PlayLink("RollingSound", EFxControl.NetworkedWithControl);
        }
        EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END,delegate(EEvents id, System.Object data)
        {
            PlayLink("OnDeath", EFxControl.Networked);
            // Only the owner holds the rolling-sound handle, so other clients need the null check.
            if(m_rollingSound != null)
                m_rollingSound.Stop();

        });
    }
    
    public override void Start()
    {
        base.Start();

        if(CNetwork.IsMine(this))
        {   
            if(m_isBerserk)
                PlayLink("IdleBerserk");
            else
                PlayLink("Idle");    
        }    
    }
}

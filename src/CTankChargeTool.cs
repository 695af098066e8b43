/*
 * Runs a timed forward charge for an actor. Use locks walking, rolling, attacking and turning,
 * then chains delayed stages: push the actor forward, swap a hit area for a thrust area, remove
 * the push, and after a final wait unlock and restart the cooldown. Each stage stores its pending
 * operation in m_bundle before the next one is scheduled, so Interrupt cancels whichever stage is
 * pending and undoes the push and the areas itself. m_timer holds the remaining cooldown and only
 * counts down while no charge is running.
 */
using UnityEngine;

/// <summary>
/// Clase que ejecuta el ataque de Tank de camino.
/// </summary>
public class CTankChargeTool : CBaseBrainTool, ICooldownTool, IRangedTool
{
    public GameObject m_chargeHitArea;
    public GameObject m_chargeThrustArea;
    /// <summary>
    /// Distancia que recorrera el tank en su caminata.
    /// </summary>
    public float m_chargeDistance = 10f;
    /// <summary>
    /// Tiempo durante el cual sera capaz de golpear un enemigo.
    /// </summary>
    public float m_thrustTime = 0.25f;
    /// <summary>
    /// Tiempo de duracion de la caminata.
    /// </summary>
    public float m_chargeTime = 0.25f;
    public float m_cooldown;
    /// <summary>
    /// Este tiempo encola el ataque.
    /// </summary>
    public float m_preChargeTime = 1f;
    /// <summary>
    /// Este tiempo encola la finalizacion del sprint
    /// </summary>
    public float m_postChargeTime = 1f;
    /// <summary>
    /// Remaining cooldown in seconds. CanUse needs it at zero or below, and ForceReady zeroes it.
    /// </summary>
    private float m_timer;
    private bool m_isOnCourse;
    private bool m_isCharging;
    /// <summary>
    /// Push added to the motor while charging. It is kept so the same vector can be subtracted at
    /// the end stage or on interrupt.
    /// </summary>
    private Vector3 m_currentPush = Vector3.zero;
    private IRulesSemaphore m_sem;
    private CCriticalComponent.CAsyncOpBundle m_bundle;


    public CTankChargeTool( )
    {

    }
    private void Awake( )
    {
        m_chargeHitArea.active = false;
        m_chargeThrustArea.active = false;
        m_sem = Actor.GetSemaphore( new ERules[ ]
        {
            ERules.ROLL,
            ERules.WALK,
            ERules.ATTACK,
            ERules.TURN
        } );
        Actor.RegisterCallback( EEvents.INTERRUPT_ALL, delegate( EEvents id, object data )
        {
            Interrupt( );
        } );
    }
    private void Update( )
    {
        // The countdown is frozen while a charge runs. The cooldown set in Use therefore only
        // starts to run once the end stage sets it again.
        if ( !IsOnCourse( ) && m_timer > 0f )
        {
            m_timer -= Time.deltaTime;
            if ( m_timer < 0f )
            {
                m_timer = 0f;
            }
        }
    }
    public override void Use( )
    {
        m_isOnCourse = true;
        m_timer = GetCooldown( );
        m_sem.Lock( );
        Actor.TriggerEvent( EEvents.IMP_TANK_CHARGE_BEGIN );

        m_bundle = CallAsync( m_preChargeTime, ( ) =>
        {
            m_isCharging = true;
            // Speed is distance over charge time, scaled by the actor's time scale. With the
            // defaults, 10 / 0.25 gives 40 units per second at time scale 1.
            m_currentPush = transform.forward * ( m_chargeDistance * Actor.GetTimeScale() / m_chargeTime ); 
            Actor.m_motorEngine.AddMoveVector( m_currentPush );
            if ( m_chargeHitArea != null )
            {
                m_chargeHitArea.active = true;
                m_chargeHitArea.GetRequiredComponent<CCommandHolder>( ).SetCommandSource( Actor );
            }

            m_bundle = CallAsync( m_thrustTime, ( ) =>
            {
                if ( m_chargeHitArea != null && m_chargeThrustArea != null )
                {
                    // Actors the hit area already struck are added to the thrust area's ignore
                    // list, so the thrust stage does not strike them again.
                    CActor[] hittable = m_chargeHitArea.GetRequiredComponent<CInteractOnCollison>( ).GetHitted( );
                    foreach ( CActor hitted in hittable )
                    {
                        if ( hitted != null )
                        {
                            m_chargeThrustArea.GetRequiredComponent<CInteractOnCollison>().AddIgnoredObject(hitted.gameObject);
                        }
                    }
                    m_chargeHitArea.active = false;
                    m_chargeThrustArea.active = true;
                    m_chargeThrustArea.GetRequiredComponent<CCommandHolder>( ).SetCommandSource( Actor );
                }
                
                // Waits out the rest of the charge time. With both defaults at 0.25 this is zero,
                // and Mathf.Max turns a thrust time longer than the charge into zero instead of a
                // negative delay.
                m_bundle = CallAsync( Mathf.Max(0f, m_chargeTime - m_thrustTime), ( ) =>
                {
                    m_isCharging = false;
                    Actor.m_motorEngine.AddMoveVector(-m_currentPush); 

                    if (m_chargeHitArea != null)
                    {
                        m_chargeHitArea.active = false;
                        m_chargeHitArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
                    }
                    if (m_chargeThrustArea != null)
                    {
                        m_chargeThrustArea.active = false;
                        m_chargeThrustArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
                        m_chargeThrustArea.GetRequiredComponent<CInteractOnCollison>().m_ignoredObjects.Clear();
                    }

                    // Unlike the push, the final wait is divided by the time scale. For example, 1
                    // second at time scale 2 becomes 0.5.
                    float postChargeWait  = m_postChargeTime/ Actor.GetTimeScale();
                    m_bundle = CallAsync( postChargeWait, ( ) =>
                    {
                        Actor.TriggerEvent( EEvents.ON_END_ATTACK );
                        m_sem.Unlock( );
                        m_isOnCourse = false;
                        m_timer = GetCooldown( );
                    } );
                } );
            } );
        } );
    }
    public override void Interrupt( )
    {
        // Only a running charge is undone and unlocked here.
        if ( !IsOnCourse( ) )
        {
            return;
        }
        if ( m_bundle != null )
        {
            m_bundle.Cancel( );
            m_bundle = null;
        }

        Actor.TriggerEvent( EEvents.IMP_TANK_CHARGE_INTERRUPT );
        // The push exists only between the end of the pre-charge wait and the end stage, so it is
        // subtracted only while charging.
        if ( m_isCharging )
        {
            Actor.m_motorEngine.AddMoveVector( -m_currentPush );
        }

        if (m_chargeHitArea != null)
        {
            m_chargeHitArea.active = false;
            m_chargeHitArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
        }
        if ( m_chargeThrustArea != null )
        {
            m_chargeThrustArea.active = false;
            m_chargeThrustArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
        }
        m_sem.Unlock( );
        m_isCharging = false;
        m_isOnCourse = false;
        m_timer = GetCooldown( );
    }
    public override bool IsOnCourse( )
    {
        return m_isOnCourse;
    }
    public override bool CanUse( )
    {
        // Needs the cooldown over, the ROLL rule allowed, and a CGPShield component on this object
        // reporting itself shielded.
        return m_timer <= 0f && Actor.CanAnd( ERules.ROLL ) && GetComponent<CGPShield>().IsShielded();
    }
    public float GetRange( )
    {
        return m_chargeDistance;
    }
    public void SetCooldown( float newCooldown )
    {
        m_cooldown = newCooldown;
    }
    public float GetCooldown( )
    {
        return m_cooldown;
    }
    public float GetCurrentTime( )
    {
        return m_timer;
    }
    public void ForceReady( )
    {
        m_timer = 0f;
    }
    CActor ICooldownTool.Actor
    {
        get
        {
            return Actor;
        }
    }
}

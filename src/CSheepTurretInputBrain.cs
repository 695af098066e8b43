/*
 * Lets a passenger aim and fire a turret. Boarding creates a target object carrying a projector
 * marker in front of the turret and hides the mouse aim GUI; leaving destroys the target and shows
 * the GUI again. While a target exists, Update turns the turret toward it, disembarks the driver
 * or fires on the matching presses, and moves the target. With the mouse, the target goes to the
 * mouse position clamped between the minimum and maximum distance. With the stick, it moves at a
 * speed that starts accelerating after a delay. While seated, pausing shows the aim GUI and
 * unpausing hides it.
 */
using System;
using UnityEngine;
using ActorMouseHelper;

public class CSheepTurretInputBrain : CBaseInputBrain
{
    public CSheepTurretRangedAttack m_rangedAttack;

    private Color m_projectorColor = Color.green;

    public GameObject m_projectorPrefab;

    public float m_targetInitialSpeed;
    public float m_targetBeforeAccelTime;
    public float m_targetAccel;
    public float m_targetMaxSpeed;
    public float m_targetMinDist;
    public float m_targetMaxDist;

    private float m_targetAccelTimer;
    private float m_targetSpeed;

    private GameObject m_projector;

    private GameObject m_shootTarget;

    /// <summary>
    /// Frame on which the passenger boarded; Update does nothing during that frame.
    /// </summary>
    private int sitFrame;

    void Awake()
    {
        Actor.RegisterCallback(EEvents.ON_PASSENGER_IN, delegate(EEvents id, object data)
        {
            m_shootTarget = new GameObject();
            m_shootTarget.name = "Turret Target";
            // The target starts m_targetMinDist straight ahead, and the stick speed and
            // acceleration timer start fresh on each boarding.
            m_shootTarget.transform.position = transform.position + transform.forward * m_targetMinDist;
            m_shootTarget.transform.localScale = Vector3.one * 2f;

            m_targetSpeed = m_targetInitialSpeed;
            m_targetAccelTimer = 0f;

            m_projector = (GameObject)GameObject.Instantiate(m_projectorPrefab);
            m_projector.transform.parent = m_shootTarget.transform;
            
            m_projector.GetComponent<Projector>().material.color = m_projectorColor;
            // The projector hangs 5 units above the target as its child, so it moves with the
            // target and is destroyed along with it.
            m_projector.transform.localPosition = new Vector3(0f, 5f, 0f);
            ToggleAimGUI(false);
            
            sitFrame = Time.frameCount;
        });
        Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, delegate(EEvents id, object data)
        {
            if (m_shootTarget != null)
            {
                UnityEngine.GameObject.Destroy(m_shootTarget);
                m_shootTarget = null;
            }
            ToggleAimGUI(true);
        });

        CGameEventEngine.StaticRegisterCallback(EGameEvent.GAME_PAUSE, delegate(EGameEvent id, object[] data)
        {
            if (m_shootTarget == null)
            {
                return;
            }

            // data[0] is the pause flag; true shows the aim GUI.
            bool pause = (bool)data[0];
            ToggleAimGUI(pause);
        });
    }

    protected void ToggleAimGUI(bool p_toggle)
    {
        CGameplayMouseKeyboard joy = GetGameplayJoystick() as CGameplayMouseKeyboard;
        if (joy != null)
        {
            if (p_toggle)
            {
                joy.ShowGUI();
            }
            else
            {
                joy.HideGUI();
            }
        }
    }

    protected override void Update()
    {
        // Update does not call base Update and uses its own checks, so the stick aims the target
        // instead of walking the turret.
        if (!CNetwork.IsMine(this))
            return;

        if (m_shootTarget == null)
        {
            return;
        }

        if (sitFrame == Time.frameCount)
        {
            return;
        }

        if (CGameDirector.GetInstance().IsPaused())
        {
            return;
        }
        
        Vector3 directional = m_shootTarget.transform.position - transform.position;
        // The facing is flattened to the horizontal plane, so a target at a different height does
        // not tilt the turret.
        directional.y = 0.0f;
        transform.forward = directional;
        m_shootTarget.transform.forward = directional;

        CGameplayJoystick joy = GetGameplayJoystick();

        if (joy.InteractButtonDown())
        {
            CVehicle vehicle = GetComponent<CVehicle>();
            if (vehicle && vehicle.IsFull())
            {
                vehicle.GetDriver().Disembark();
                return;
            }
        }

        if (joy.AttackButtonDown())
        {
            Fire();
        }

        if (joy is CGameplayMouseKeyboard)
        {
            CGameplayMouseKeyboard mouse = joy as CGameplayMouseKeyboard;
            Vector3 target = mouse.GetMousePosition(0.0f);
            Vector3 direction = target - transform.position;
            float mag = direction.magnitude;
            // With minimum 5 and maximum 20, a mouse point 30 units away puts the target 20 units
            // along that direction, and one 2 units away puts it at 5.
            mag = Mathf.Clamp(mag, m_targetMinDist, m_targetMaxDist);
            m_shootTarget.transform.position = transform.position + mag * direction.normalized;
        }
        else
        {
            Vector3 direction = CUnityUtils.InputDirectionToWorld(joy.GetDirection(), m_shootTarget.transform);
            // The stick moves the target only while its input is past 0.4 and the attack is idle
            // and ready; otherwise speed and timer go back to their starting values.
            if (direction.magnitude > 0.4f && !m_rangedAttack.IsOnCourse() && m_rangedAttack.CanUse())
            {
                Vector3 target = m_shootTarget.transform.position + direction * m_targetSpeed * Time.deltaTime;

                float distance = Vector3.Distance(target, transform.position);
                float strafeFactor = 1f;

                // strafeFactor picks the sideways direction: input pointing away from the target's
                // right slides it left.
                if (Vector3.Angle(m_shootTarget.transform.right, direction) > 90f)
                {
                    strafeFactor = -1f;
                }

                // If the step would bring the target inside the minimum distance, it slides
                // sideways instead of inward, circling the turret. If the step would take it past
                // the maximum, it is placed on the maximum-distance circle along the intended
                // direction.
                if (distance < m_targetMinDist)
                {
                    m_shootTarget.transform.position += m_shootTarget.transform.right * strafeFactor * m_targetSpeed * Time.deltaTime;
                }
                else if (distance > m_targetMaxDist)
                {
                    m_shootTarget.transform.position = transform.position + m_targetMaxDist * (target - transform.position).normalized;
                }
                else
                {
                    m_shootTarget.transform.position += direction * m_targetSpeed * Time.deltaTime;
                }
                
                m_targetAccelTimer += Time.deltaTime;
                // Speed grows by m_targetAccel per second once the stick has been held longer than
                // m_targetBeforeAccelTime, and only while it is below m_targetMaxSpeed.
                if (m_targetAccelTimer > m_targetBeforeAccelTime && m_targetSpeed < m_targetMaxSpeed)
                {
                    m_targetSpeed += m_targetAccel * Time.deltaTime;
                }
            }
            else
            {
                m_targetAccelTimer = 0.0f;
                m_targetSpeed = m_targetInitialSpeed;
            }
        }
    }

    /// <summary>
    /// Sends the target's current position to the ranged attack and uses it, only when the attack
    /// reports it can be used.
    /// </summary>
    private void Fire()
    {
        if (m_rangedAttack.CanUse())
        {
            m_rangedAttack.SetTarget(m_shootTarget.transform.position);
            m_rangedAttack.Use();
        }
    }

    protected override CGameplayJoystick ConstructGameplayJoystick()
    {
        EInputButtons[] neededButtons = new EInputButtons[1];
        Func<IInput> functor = () => m_profile.GetRelatedInput();
        if (functor().isMouseKeyboard())
        {
            return new CGameplayMouseKeyboard(functor, Actor, neededButtons);
        }
        else
        {
            return new CGameplayJoystick(functor, neededButtons);
        }
    }
}

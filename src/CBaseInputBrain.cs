/*
 * Base for player-driven brains. Each frame on the owning client, while a profile is set and the
 * game is not paused, it turns the joystick direction into world-space movement and facing for the
 * actor. Subclasses build the joystick lazily from the profile, and SetProfile clears it so the
 * next access rebuilds it. The joystick's own Update is called from LateUpdate, after every Update
 * has read it that frame.
 */
using UnityEngine;
using ActorMouseHelper;

public abstract class CBaseInputBrain : CBaseBrain, IHasGameplayJoystick
{
    protected IProfile m_profile;

    private CGameplayJoystick m_joy;
    
    protected abstract CGameplayJoystick ConstructGameplayJoystick();

    protected virtual void Update()
    {
        if (!IsConsistent())
        {
            return;
        }

        Vector3 axisDir = AxisDirection;
        // Input under 0.4 magnitude counts as dead zone and stops movement. Above it, walking
        // follows the WALK rule, so a rule that says no stops a moving actor even while the stick
        // is held.
        if (axisDir.magnitude > 0.4f)
        {
            if (Actor.CanAnd(ERules.WALK))
            {
                if (!Actor.IsMoving())
                {
                    Actor.StartMoving();
                }
            }
            else
            {
                if (Actor.IsMoving())
                {
                    Actor.StopMoving();
                }
            }
            if (Actor.CanAnd(ERules.TURN))
            {
                Actor.TurnTo(axisDir);
            }
        }
        else
        {
            if (Actor.IsMoving())
            {
                Actor.StopMoving();
            }
        }
    }

    protected bool IsConsistent()
    {
        if (!CNetwork.IsMine(networkView))
            return false;

        if (m_profile == null)
        {
            Debug.Log("Input brain ligado sem profile.");
            return false;
        }

        if(CGameDirector.GetInstance().IsPaused())
        {
            return false;
        }
        return true;
    }

   protected Vector3 AxisDirection
   {
        get
        {
            Vector3 rt = CUnityUtils.InputDirectionToWorld(GetGameplayJoystick().GetDirection(), transform);
            // When confused the direction is mirrored, so pushing the stick right moves the actor
            // to world left.
            if(m_confused) 
            {
                rt *= -1.0f;
            }
            return rt;
        }
   }

    public CGameplayJoystick GetGameplayJoystick()
    {
        if (m_profile == null)
        {
            return null;
        }
        if (m_joy == null)
        {
            m_joy = ConstructGameplayJoystick();
        }
        return m_joy;
    }

    public void SetProfile(IProfile p)
    {
        m_joy = null;
        m_profile = p;
        Actor.TriggerEvent(EEvents.PLAYER_ASSIGN);
    }

    public IProfile GetRelatedProfile()
    {
        return m_profile;
    }

    void LateUpdate()
    {
        CGameplayJoystick joy = GetGameplayJoystick();
        if (joy == null)
        {
            return;
        }
        joy.Update();
    }
}

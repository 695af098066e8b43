/*
 * Drives a cup actor. After the base movement pass it turns the actor toward the stick direction,
 * or passes a zero vector when the stick is under 0.2. On an interact press, if a vehicle on this
 * object is full, its driver disembarks. The first time the joystick is built, the profile's input
 * decides whether it is the mouse-keyboard or the pad variant.
 */
using System;
using UnityEngine;

public class CCupInputBrain : CBaseInputBrain, IHasGameplayJoystick
{
    void Awake()
    {

    }

    protected override void Update()
    {
        base.Update();

        if (!IsConsistent())
        {
            return;
        }

        CGameplayJoystick joy = GetGameplayJoystick();

        Vector3 axisDir = joy.GetDirection();

        if (axisDir.magnitude > 0.2f)
        {
            Actor.TurnTo(CUnityUtils.InputDirectionToWorld(axisDir, transform).normalized);
        }
        else
        {
            Actor.TurnTo(Vector3.zero);
        }

        if (joy.InteractButtonDown())
        {
            CVehicle vehicle = GetComponent<CVehicle>();
            if (vehicle && vehicle.IsFull())
            {
                vehicle.GetDriver().Disembark();
            }
        }
    }

    protected override CGameplayJoystick ConstructGameplayJoystick()
    {
        EInputButtons[] neededButtons = new EInputButtons[] { EInputButtons.ATTACK_BTN, EInputButtons.COOLDOWN_SKILL_BTN, EInputButtons.TRIGGER_SKILL };
        // The lambda reads m_profile on every call, so the joystick always queries the profile's
        // current input.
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

/*
 * Wraps an input provider with per-action button queries and a short mash window. Each query calls
 * the provider anew rather than keeping its result. Buttons passed to the constructor get a timer
 * that Update advances every frame and resets on a press. GetButtonValue then reports such a
 * button as held for up to m_attackMashTimer seconds after its last press, and a game-pause event
 * pushes every timer back out of that window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGameplayJoystick
{
    public string m_axisX;

    public string m_axisY;

    public string m_triggerAxis;

    protected float m_lastTriggerValue;

    protected Func<IInput> m_inputProvider;

    /// <summary>
    /// Seconds since each mash button was last pressed. They start at 0.25, so no button counts as
    /// freshly pressed. A duplicate button in the constructor array makes Add throw.
    /// </summary>
    protected SortedDictionary<EInputButtons, float> m_mashTimers = new SortedDictionary<EInputButtons, float>();

    protected float m_attackMashTimer = 0.25f;

    public CGameplayJoystick(Func<IInput> inputProvider, EInputButtons[] mashingButtons)
    {
        m_inputProvider = inputProvider;
        for (int i = 0; i < mashingButtons.Length; i++)
        {
            m_mashTimers.Add(mashingButtons[i], m_attackMashTimer);
        }

        CGameEventEngine eventEngine = CGameEventEngine.GetInstance();
        eventEngine.RegisterCallback(EGameEvent.GAME_PAUSE, ClearMashButtonsOnPause);
    }
	
    private void ClearMashButtonsOnPause(EGameEvent p_id, params object[] parms)
    {
        // The loop runs over a copied list because the dictionary is written inside it. Setting
        // each timer to 0.25 puts it at the window's edge, and since the test is strictly
        // less-than, presses made before the pause stop counting.
        foreach (KeyValuePair<EInputButtons, float> pair in new List<KeyValuePair<EInputButtons, float>>(m_mashTimers))
        {
            m_mashTimers[pair.Key] = 0.25f;
        }
    }

    public IInput GetInput()
    {
        return m_inputProvider();
    }

    public virtual void Update()
    {
        // Magnitude of the trigger axis, refreshed on each Update.
        m_lastTriggerValue = Mathf.Abs(m_inputProvider().GetAxis(EInputAxis.AXIS_3).x);

        foreach (KeyValuePair<EInputButtons, float> pair in new List<KeyValuePair<EInputButtons, float>>(m_mashTimers))
        {
            // The timer is advanced and then reset, so on the frame of a press it ends at 0.
            m_mashTimers[pair.Key] += Time.deltaTime;

            if (m_inputProvider().GetButtonDown(pair.Key))
            {
                m_mashTimers[pair.Key] = 0.0f;
            }
        }
    }

    public virtual Vector3 GetDirection()
    {
        // Stick X and Y map onto the ground plane's X and Z; the height is always zero.
        Vector2 reference = m_inputProvider().GetAxis(EInputAxis.AXIS_1);
        return new Vector3(reference.x, 0, reference.y);
    }

    #region Base Button Events

    public virtual bool GetButtonUp(EInputButtons val)
    {
        return m_inputProvider().GetButtonUp(val);
    }

    public virtual bool GetButtonDown(EInputButtons val)
    {
        return m_inputProvider().GetButtonDown(val);
    }

    public bool GetButtonValue(EInputButtons val)
    {
        float timer = 0.0f;
        bool held = m_inputProvider().GetButtonValue(val);
        // Example: a button is pressed and released, and about 0.016 s is added per Update. After
        // fifteen frames the timer is 0.24 < 0.25, so this returns true; at frame sixteen it is
        // 0.256 and returns false. Buttons without a timer report only the raw held state.
        if (m_mashTimers.TryGetValue(val, out timer))
        {
            return held || (timer < m_attackMashTimer); // If are holding or pressed less than the respective time ago, return true
        }

        return held;
    }
    #endregion

    #region Inputs
    public bool RollButtonValue()
    {
        return GetButtonValue(EInputButtons.ROLL_BTN);
    }

    public virtual bool RollButtonDown()
    {
        return GetButtonDown(EInputButtons.ROLL_BTN);
    }

    public virtual bool RollButtonUp()
    {
        return GetButtonUp(EInputButtons.ROLL_BTN);
    }

    public bool SwapButtonValue()
    {
        return GetButtonValue(EInputButtons.SWAP_BTN);
    }

    public bool SwapButtonDown()
    {
        return GetButtonDown( EInputButtons.SWAP_BTN);
    }

    public bool SwapButtonUp()
    {
        return GetButtonUp(EInputButtons.SWAP_BTN);
    }

    public virtual bool AttackButtonValue()
    {
        // m_attackMashTimer is also the mash window, so at its default of 0.25 the first test is
        // false and the result comes from GetButtonValue.
        return m_attackMashTimer < 0.25f || GetButtonValue(EInputButtons.ATTACK_BTN);
    }

    public virtual bool AttackButtonDown()
    {
        return GetButtonDown(EInputButtons.ATTACK_BTN);
    }

    public virtual bool AttackButtonUp()
    {
        return GetButtonUp(EInputButtons.ATTACK_BTN);
    }

    public bool CooldownSkillButtonValue()
    {
        return GetButtonValue(EInputButtons.COOLDOWN_SKILL_BTN);
    }

    public bool CooldownSkillButtonDown()
    {
        return GetButtonDown(EInputButtons.COOLDOWN_SKILL_BTN);
    }

    public virtual bool CooldownSkillButtonUp()
    {
        return GetButtonUp(EInputButtons.COOLDOWN_SKILL_BTN);
    }

    public bool SuperSkillButtonValue()
    {
        return GetButtonValue(EInputButtons.SUPER_SKILL_BTN);
    }

    public bool SuperSkillButtonDown()
    {
        return GetButtonDown(EInputButtons.SUPER_SKILL_BTN);
    }

    public bool SuperSkillButtonUp()
    {
        return GetButtonUp(EInputButtons.SUPER_SKILL_BTN);
    }

    public bool InteractButtonValue()
    {
        return GetButtonValue(EInputButtons.ACTION_BTN);
    }

    public virtual bool InteractButtonDown()
    {
        return GetButtonDown(EInputButtons.ACTION_BTN);
    }

    public bool InteractButtonUp()
    {
        return GetButtonUp(EInputButtons.ACTION_BTN);
    }

    public bool TriggerSkillButtonValue()
    {
        return GetButtonValue(EInputButtons.TRIGGER_SKILL);
    }

    public bool TriggerSkillButtonDown()
    {
        return GetButtonDown(EInputButtons.TRIGGER_SKILL);
    }

    public bool TriggerSkillButtonUp()
    {
        return GetButtonUp(EInputButtons.TRIGGER_SKILL);
    }
    #endregion
}

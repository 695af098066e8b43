/*
 * Casts a possession ability whose effect and cooldown come from the state picked through
 * SetState, and disables itself outside DM_MODE. OnBegin announces the cast. OnDeploy hands the
 * actor to the current state's Deploy, so SetState must run before deploy for the cast to have any
 * effect.
 */
using UnityEngine;

public class CDMPossessionAbility : CClockedBrainTool
{
    #region InheritedMethods
    private IPossessionAbilityState m_state;

    protected override void Awake()
    {
        base.Awake();
        // This is checked in Awake, so in any other play mode the component stays disabled and
        // Reset is skipped.
        if(CMatchController.GetInstance().PlayMode != EPlayMode.DM_MODE)
        {
            enabled = false;
            return;
        }
        Reset();
    }

    protected override void OnBegin()
    {
        base.OnBegin();
        Actor.TriggerEvent(EEvents.DM_POSSESSION_ABILITY_CAST, this);
    }

    protected override void OnDeploy()
    {
        if(m_state != null)
        {
            m_state.Deploy(Actor);
        }
    }
    #endregion

    #region PublicMethods
    /// <summary>
    /// Each case pairs a cooldown in seconds with a new state object. A value outside the three
    /// cases leaves both unchanged.
    /// </summary>
    public void SetState(EDMPossessionAbilities possess)
    {
        switch (possess)
        {
            case EDMPossessionAbilities.PA_BLINK:
                m_cooldown = 5f;
                m_state = new CDMBlink();
                break;
            case EDMPossessionAbilities.PA_HEAL:
                m_cooldown = 8f;
                m_state = new CDMHeal();
                break;
            case EDMPossessionAbilities.PA_FREEZE:
                m_cooldown = 6f;
                m_state = new CDMFreeze();
                break;
        }
    }

    public IPossessionAbilityState GetState()
    {
        return m_state;
    }

    /// <summary>
    /// This needs a state already set by SetState, because it reads m_state without a null check.
    /// </summary>
    public string GetName()
    {
        return m_state.GetName();
    }
    #endregion
}

/*
 * A supply crate that hands its configured command to allied interactors a limited number of
 * times. The command must be set through SetCommand first. Each pickup lowers the remaining count,
 * and the crate is destroyed over the network 0.2 s after the last one. For example, with 2 flasks
 * the second pickup reaches 0 and schedules the destroy.
 */
using UnityEngine;

public class CRogueCrateActor : CInteractiveActor 
{
    public int m_totalFlaskCount = 2;
    private int m_currentFlaskCount;
    private CBaseCmd m_command;

    protected override void Awake()
    {
        base.Awake();
        m_currentFlaskCount = m_totalFlaskCount;
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        // Non-allied interactors get nothing and use up no flask.
        if(Actor.GetFaction().IAid(cmd.Source.GetFaction()))
        {        
            cmd.Source.ExternalExecute(m_command);
            m_currentFlaskCount--;

            Actor.TriggerEvent(EEvents.CRATE_PICK_UP);
            
            if(m_currentFlaskCount <= 0)
            {
                CallAsync(0.2f, delegate {
                    CNetwork.Destroy(gameObject);
                });
            }
        }
    }

    public void SetCommand(CBaseCmd comand)
    {
        m_command = comand;
    }

    /// <summary>
    /// Blocks further interaction once the count reaches 0, including during the 0.2 s before
    /// destruction.
    /// </summary>
    protected override bool CanInteract(CActor ha)
    {
        return m_currentFlaskCount > 0;
    }
}

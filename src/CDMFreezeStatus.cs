/// <summary>
/// While in focus, blocks movement with a MOVE rule that always answers NO and plays a networked
/// freeze sound on the actor. Exit removes the rule and stops the sound when one was started.
/// </summary>
public class CDMFreezeStatus : CTimeBasedStatus
{
    private CFxOffset m_freezeFx;

    public CDMFreezeStatus(CActor actor, float dueTime, bool isPermanent) : base(actor, dueTime, isPermanent, false)
    {
    }

    public override void OnEnterFocus()
    {
        this.m_actor.AddRule(ERules.MOVE, new CanRule(this.Cant));
        this.m_freezeFx = CFxManager.StaticPlay("Sounds/DM/Spells/Freeze", this.m_actor.gameObject, EFxControl.NetworkedWithControl);
    }

    public override void OnExitFocus()
    {
        this.m_actor.RemoveRule(ERules.MOVE, new CanRule(this.Cant));
        if (m_freezeFx != null)
        {
			m_freezeFx.Stop(); 
		} 
    }

    private ERulesReturn Cant(ERules rule)
    {
        return ERulesReturn.NO;
    }
}

/// <summary>
/// Plays the gnoll commander's effects. ON_START_SUPER_SKILL picks OnAttackCommand or OnJumpCommand
/// by command type and ignores other types, and every ON_START_ATTACKING plays OnStartAttack.
/// </summary>
[CEffectSlot("OnJumpCommand")]
[CEffectSlot("OnAttackCommand")]
[CEffectSlot("OnStartAttack")]
public class CGnollCommanderEffectEngine : CEnemyBasicEffectEngine 
{
	public override void Start()
	{
		base.Start();

        Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, delegate(EEvents id, object data) {
        	if (data is CGnollCommandAttack)
	        	CFxManager.GetInstance().PlayLink(this, "OnAttackCommand", EFxControl.Networked);
	        else if (data is CGnollCommandJump)
	        	CFxManager.GetInstance().PlayLink(this, "OnJumpCommand", EFxControl.Networked);
		});
		
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) {
        	CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
		});
	}
}

/// <summary>
/// Plays gnoll attack and jump effects from Actor events, choosing the slot by the type of the data
/// passed. Melee and ranged attacks get separate start effects, and only CGnollJump drives the
/// start, deploy and end jump slots; other skills play nothing.
/// </summary>
[CEffectSlot("OnStartMeleeAttack")]
[CEffectSlot("OnStartRangedAttack")]
[CEffectSlot("OnStartJump")]
[CEffectSlot("OnDeployJump")]
[CEffectSlot("OnEndJump")]
public class CGnollEffectEngine : CEnemyBasicEffectEngine
{
	public override void Start()
	{
		base.Start();
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data) {
        	// Attacks that are neither CMeleeAttack nor CRangedAttack2 play no start effect.
        	if (data is CMeleeAttack)
            	CFxManager.GetInstance().PlayLink(this, "OnStartMeleeAttack", EFxControl.Networked);
            else if (data is CRangedAttack2)
				CFxManager.GetInstance().PlayLink(this, "OnStartRangedAttack", EFxControl.Networked);
		});
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, delegate(EEvents id, object data) {
        	if (data is CGnollJump)
				CFxManager.GetInstance().PlayLink(this, "OnStartJump", EFxControl.Networked);	
		});
        Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, delegate(EEvents id, object data) {
        	if (data is CGnollJump)
				CFxManager.GetInstance().PlayLink(this, "OnDeployJump", EFxControl.Networked);	
		});
        Actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, delegate(EEvents id, object data) {
        	if (data is CGnollJump)
				CFxManager.GetInstance().PlayLink(this, "OnEndJump", EFxControl.Networked);	
		});
	}
}

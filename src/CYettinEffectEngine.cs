/*
 * Drives Yettin effects from actor events: a tofu link on ranged attacks, start and deploy links
 * for the area stun, and repeating footstep links while it moves. Footsteps form a chain that
 * reschedules itself. Starting to move schedules IgniteFootSteps, which plays a step and schedules
 * itself again while m_isWalking holds, and stopping cancels the pending call. Possession toggles
 * a second hat through a buffered RPC.
 */
using UnityEngine;

[CEffectSlot("OnImpactAttackDeploy")]
[CEffectSlot("OnImpactAttackStart")]
[CEffectSlot("OnFootstepDeploy")]
[CEffectSlot("OnStartTofuAttack")]
public class CYettinEffectEngine : CEnemySpecialEffectEngine
{
	public const string FX_ON_START_TOFU_ATTACK = "OnStartTofuAttack";
	public const string FX_ON_START_STUN_ATTACK = "OnImpactAttackStart";
	public const string FX_ON_DEPLOY_STUN_ATTACK = "OnImpactAttackDeploy";
	public const string FX_ON_FOOTSTEP = "OnFootstepDeploy";

  /// <summary>
  /// Used both as the delay before the first footstep and as the interval between later ones,
  /// passed to CallAsync.
  /// </summary>
  public float m_stepDelay = 0.3f;
  public CRangedAttack2 m_specialAttack;

  public Renderer m_DmSecondHat;

  bool m_isWalking;

  /// <summary>
  /// The pending footstep call; it is replaced on every reschedule, so OnStopWalkingCallback
  /// cancels the latest one.
  /// </summary>
  private CCriticalComponent.CAsyncOpBundle m_lastFootstep;

  public CYettinEffectEngine() {}

  public override void Start()
  {
  	base.Start();
  	if(m_DmSecondHat)
  		m_DmSecondHat.tag = "NOT_VANISH";
    Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, new DActorSystemEvent(OnStartCooldownSkill));
    Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, new DActorSystemEvent(OnDeployCooldownSkill));
    Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
    Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
  }

  protected void OnStartWalkingCallback(EEvents p_id, object data)
  {
    m_isWalking = true;

    m_lastFootstep = CallAsync(m_stepDelay, new AsyncOp(IgniteFootSteps));
  }

  protected void OnStopWalkingCallback(EEvents p_id, object data)
  {
    m_isWalking = false;

    if (m_lastFootstep != null)
      m_lastFootstep.Cancel();
  }

  public void IgniteFootSteps()
  {
	// This check also ends the chain if a pending call was not cancelled, because the footstep
	// then neither plays nor reschedules.
	if (m_isWalking)
	{
		CFxManager.GetInstance().PlayLink(this, FX_ON_FOOTSTEP, EFxControl.Networked);
		m_lastFootstep = CallAsync(m_stepDelay, new AsyncOp(IgniteFootSteps));
	}
  }

  protected override void StartAttack(EEvents id, object data)
  {
    base.StartAttack(id, data);

    if (data is CRangedAttack2)
    {
      CFxManager.GetInstance().PlayLink(this, FX_ON_START_TOFU_ATTACK, EFxControl.Networked);
    }
  }

  protected void OnStartCooldownSkill(EEvents id, object data)
  {
    if (data is CAreaStunTool)
    {
      CFxManager.GetInstance().PlayLink(this, FX_ON_START_STUN_ATTACK, EFxControl.Networked);
    }
  }

  protected void OnDeployCooldownSkill(EEvents id, object data)
  {
    if (data is CAreaStunTool)
    {
      CFxManager.GetInstance().PlayLink(this, FX_ON_DEPLOY_STUN_ATTACK, EFxControl.Networked);
    }
  }

  [CriticalRPC]
  protected void DMSecondHatEnable(bool state)
  {
    if (m_DmSecondHat)
      m_DmSecondHat.enabled = state;
  }

  /// <summary>
  /// The buffered RPC mode keeps the call for peers that join later, so they also get the second
  /// hat's state.
  /// </summary>
  public override void SpecificPossessChanges() { base.SpecificPossessChanges(); CNetwork.Call("DMSecondHatEnable", this, RPCMode.AllBuffered, new object[] { true }); }

  public override void SpecificPossessOutChanges() { base.SpecificPossessOutChanges(); CNetwork.Call("DMSecondHatEnable", this, RPCMode.AllBuffered, new object[] { false }); }
}

/*
 * Plays the ice frog's networked effects. It adds jump start and jump impact to the enemy effect
 * hooks and splits attack starts into normal and special by comparing the attacking tool with
 * m_specialAttack.
 */
using UnityEngine;

/// <summary>
/// The slot names declared here are the strings held in the FX_ constants below, which are passed
/// to PlayLink.
/// </summary>
[CEffectSlot("OnJumpEnd")]
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnJumpStart")]
[CEffectSlot("OnStartSpecialAttack")]
public class CIceFrogEffectEngine : CEnemySpecialEffectEngine
{
	public const string FX_ON_START_ATTACK = "OnStartAttack";
	
	public const string FX_ON_START_SPECIAL_ATTACK = "OnStartSpecialAttack";
	
	public const string FX_ON_JUMP_START = "OnJumpStart";
	
	public const string FX_ON_JUMP_END = "OnJumpEnd";


	/// <summary>
	/// Tool that selects OnStartSpecialAttack instead of OnStartAttack.
	/// </summary>
	public CRangedAttack2 m_specialAttack;


    public override void Start()
    {
        base.Start();

        Actor.RegisterCallback(EEvents.START_JUMP, OnJumpStart);
        Actor.RegisterCallback(EEvents.END_JUMP, OnJumpImpact);
    }
    /// <summary>
    /// The base handler runs first; the extra effect is played only for CRangedAttack2 senders.
    /// </summary>
    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        if (data is CRangedAttack2)
        {
			if (this.m_specialAttack.Equals(data))
			{
				Debug.LogWarning("FX_ON_START_SPECIAL_ATTACK");
				CFxManager.GetInstance().PlayLink(this, FX_ON_START_SPECIAL_ATTACK, EFxControl.Networked);
			}
			else
			{
				Debug.LogWarning("FX_ON_START_ATTACK");
				CFxManager.GetInstance().PlayLink(this, FX_ON_START_ATTACK, EFxControl.Networked);
			}
        }
    }


    /// <summary>
    /// START_JUMP and END_JUMP are mapped to the jump start and landing effects.
    /// </summary>
    protected void OnJumpStart(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, FX_ON_JUMP_START, EFxControl.Networked);
    }
    protected void OnJumpImpact(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, FX_ON_JUMP_END, EFxControl.Networked);
    }
}

/*
 * Drives a shielded tank enemy's effects and sounds from actor events. Attack effects are picked
 * by shield state. Shield hits and shield breaks play their own effects, and one charge effect
 * stays alive from charge begin until interrupt. The weapon model is swapped on a weapon-draw
 * event. Shield destruction and the weapon swap go through buffered network calls so every peer
 * changes its own objects, while effects are played with EFxControl.Networked.
 */
using UnityEngine;

[CEffectSlot("OnTankAttack")]
[CEffectSlot("OnCharge")]
[CEffectSlot("OnThugAttack")]
[CEffectSlot("OnWeaponSwitch")]
[CEffectSlot("OnShieldHitTaken")]
[CEffectSlot("OnShieldBreak")]
public class CImpTankEffectEngine : CEnemyBasicEffectEngine
{
    /// <summary>
    /// Objects destroyed together by RemoteBreakShield when the shield breaks; nothing else here
    /// uses the array.
    /// </summary>
    public GameObject[] m_shields;

    public CActivateRandomPrefab m_firstWeapon;

    public CActivateRandomPrefab m_secondWeapon;

    private CFxOffset m_chargeFx;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ON_SHIELD_HIT, ShieldHitTaken);
        Actor.RegisterCallback(EEvents.ON_SHIELD_BREAKED, BreakShield);
        Actor.RegisterCallback(EEvents.IMP_TANK_CHARGE_BEGIN, OnChargeBegin);
        Actor.RegisterCallback(EEvents.IMP_TANK_CHARGE_INTERRUPT, OnChargeInterrupt);
        Actor.RegisterCallback(EEvents.IMP_TANK_WEAPON_DRAW, OnWeaponDraw);
        // Hides the second weapon at start so only the first is visible until RPCChangeWeapon
        // swaps them.
        m_secondWeapon.GetActual().active = false;
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound("Sounds/Enemies/AK/Imp/HitTaken");
    }

    protected override void StartAttack(EEvents p_id, object data)
    {
        base.StartAttack(p_id, data);
        // The cast requires the actor to be a CTankEnemyActor; any other actor type throws
        // InvalidCastException here.
        if (((CTankEnemyActor)Actor).IsShielded())
        {
            CFxManager.GetInstance().PlayLink(this, "OnTankAttack", EFxControl.Networked);
        }
        else
        {
            CFxManager.GetInstance().PlayLink(this, "OnThugAttack", EFxControl.Networked);
        }
    }

    private void BreakShield(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnShieldBreak", EFxControl.Networked);
        // RPCMode.AllBuffered sends the call to all peers and buffers it, so a peer that joins
        // later also destroys its shields.
        CNetwork.Call("RemoteBreakShield", this, RPCMode.AllBuffered, new object[0]);
    }

    [CriticalRPC]
    protected void RemoteBreakShield()
    {
        foreach (GameObject shield in m_shields)
        {
            Object.Destroy(shield);
        }
    }

    protected void OnWeaponDraw(EEvents p_id, object data)
    {
        CNetwork.Call("RPCChangeWeapon", this, RPCMode.AllBuffered, new object[0]);
        CFxManager.GetInstance().PlayLink(this, "OnWeaponSwitch", EFxControl.Networked);
    }

    [CriticalRPC]
    protected void RPCChangeWeapon()
    {
        m_firstWeapon.GetActual().active = false;
        m_secondWeapon.GetActual().active = true;
    }

    protected void ShieldHitTaken(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnShieldHitTaken", EFxControl.Networked);
    }

    private void OnChargeBegin(EEvents p_id, object data)
    {
        // Ends any tracked charge effect before the new handle is stored, so a second charge begin
        // does not leave the first one running untracked.
        StopAndClear(ref m_chargeFx);
        m_chargeFx = CFxManager.GetInstance().PlayLink(this, "OnCharge", EFxControl.NetworkedWithControl);
    }

    private void OnChargeInterrupt(EEvents p_id, object data)
    {
        StopAndClear(ref m_chargeFx);
    }

    protected override void StopAllStates()
    {
        base.StopAllStates();
        // Clears the charge effect on a full state stop too, so it cannot outlive a state reset.
        StopAndClear(ref m_chargeFx);
    }
}

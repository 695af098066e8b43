/*
 * Handles effects for an enemy spawner: crater and deathmatch marker visibility, spawn rays,
 * turret shots, heal pulses and three buff types. Each buff plays a one-shot cue and starts a
 * buffered looping effect, whose handle is kept until OnDisable stops it. It also sends a buffered
 * RPC that changes the spawner's look on every client. Awake detaches the crater and marker from
 * the spawner, and SPAWNER_BORN_START toggles them. The turret sound handle from machine-gun start
 * is stopped on zero life.
 */
using System;
using UnityEngine;
using Object = System.Object;

[CEffectSlot(FX_ON_SHOOT)]
[CEffectSlot("OnAddHealBuff")]
[CEffectSlot(FX_ON_SHOOT2)]
[CEffectSlot("OnSpawnEnemies")]
[CEffectSlot("OnHealPulse")]
[CEffectSlot(FX_ON_SHOOT_BEGIN)]
[CEffectSlot("OnAddArmorBuff")]
[CEffectSlot("OnAddManaBuff")]
[CEffectSlot("HealBuffLoop")]
[CEffectSlot("ArmorBuffLoop")]
[CEffectSlot("ManaBuffLoop")]
public class CSpawnerEffectEngine : CEnemyEffectEngine
{
    /// <summary>
    /// Both renderers are unparented in Awake, so they keep their world placement apart from the
    /// spawner's transform.
    /// </summary>
    public Renderer m_craterObj;
    public Renderer m_dmSpawnerMarker;

    public GameObject m_armorMesh;
    public GameObject m_syringeMesh;

    public const string FX_ON_SHOOT = "OnTurretShoot";
    public const string FX_ON_SHOOT2 = "OnTurretShoot2";
    public const string FX_ON_SHOOT_BEGIN = "OnTurretShootBegin";

    /// <summary>
    /// One loop handle per buff, set in the SPAWNER_ADD_BUFF callback and stopped in OnDisable.
    /// </summary>
    private CFxOffset m_healLoopFx, m_armorLoopFx, m_manaLoopFx;
    private CFxOffset m_turretSoundFx;
    public float m_soundRayDelay = 0.2f;
    public Texture2D m_manaTexture;
    public Renderer m_bodyRenders;
    public float m_changeManatextureDelay = 0.1f;

    public override void Awake()
    {
        base.Awake();

        // The crater starts hidden. The born-start callback is registered only when a crater
        // exists, and it asks every client through RPCActivateCratter to show it.
        if (m_craterObj)
        {
            m_craterObj.transform.parent = null;
            m_craterObj.enabled = false;

            Actor.RegisterCallback(EEvents.SPAWNER_BORN_START,
                delegate(EEvents id, object data)
                {
                    CNetwork.Call("RPCActivateCratter", this, RPCMode.All, new object[] { });
                }
            );
        }

        Actor.RegisterCallback(EEvents.SPAWNER_SPAWN, new DActorSystemEvent(Spawn));

        Actor.RegisterCallback(EEvents.SPAWNER_ADD_BUFF,
            delegate(EEvents id, object data)
            {
                // data arrives as a boxed int and is unboxed before the enum cast. Values other
                // than the three buffs match no case and play nothing.
                switch ((CSpawnerActor.EBuffs)(int)data)
                {
                    case CSpawnerActor.EBuffs.ARMORED:
                        CFxManager.GetInstance().PlayLink(this, "OnAddArmorBuff", EFxControl.Networked);
                        // Each add overwrites the stored loop handle for that buff, so adding the
                        // same buff twice leaves only the newest handle for OnDisable to stop.
                        m_armorLoopFx = CFxManager.GetInstance().PlayLink(this, "ArmorBuffLoop", EFxControl.NetworkedWithControlBuffered);
                        CNetwork.Call("OnArmorBuffAddRPC",this, RPCMode.AllBuffered, new object[]{});
                        break;

                    case CSpawnerActor.EBuffs.AUTO_HEAL:
                        CFxManager.GetInstance().PlayLink(this, "OnAddHealBuff", EFxControl.Networked);
                        m_healLoopFx = CFxManager.GetInstance().PlayLink(this, "HealBuffLoop", EFxControl.NetworkedWithControlBuffered);
                        CNetwork.Call("OnHealBuffAddRPC",this, RPCMode.AllBuffered, new object[]{});
                        break;

                    case CSpawnerActor.EBuffs.MANA_GENERATOR:
                        CFxManager.GetInstance().PlayLink(this, "OnAddManaBuff", EFxControl.Networked);
                        m_manaLoopFx = CFxManager.GetInstance().PlayLink(this, "ManaBuffLoop", EFxControl.NetworkedWithControlBuffered);
                        CNetwork.Call("OnManaBuffAddRPC",this, RPCMode.AllBuffered, new object[]{});
                        break;
                }
            }
        );

        Actor.RegisterCallback(EEvents.SPAWNER_TURRET_SHOOT,
            delegate(EEvents id, object data)
            {
                PlayLink(FX_ON_SHOOT, EFxControl.Networked);
            }
        );

        Actor.RegisterCallback(EEvents.SPAWNER_MACHINEGUN_START,
            delegate(EEvents id, object data)
            {
                m_turretSoundFx = PlayLink(FX_ON_SHOOT_BEGIN, EFxControl.Networked);
            }
        );

        // A second callback on the same event plays the second shot slot.
        Actor.RegisterCallback(EEvents.SPAWNER_TURRET_SHOOT,
            delegate(EEvents id, object data)
            {
                PlayLink(FX_ON_SHOOT2, EFxControl.Networked);
            }
        );

        Actor.RegisterCallback(EEvents.HEALER_TOOL,
            delegate(EEvents id, object data)
            {
                Debug.Log("Recieve ");
                PlayLink("OnHealPulse", EFxControl.Networked);
            }
        );

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,
            delegate(EEvents id, object data)
            {
                // Stops the machine-gun sound started by SPAWNER_MACHINEGUN_START when the spawner
                // reaches zero life.
                StopAndClear(ref m_turretSoundFx);
            }
        );

        if (m_dmSpawnerMarker)
        {
            m_dmSpawnerMarker.transform.parent = null;
            // The marker stays visible only in deathmatch mode on the server. Every other case
            // hides it now, and born start hides it in all cases.
            if (!CGameDirector.GetInstance().IsDMMode())
            {
                m_dmSpawnerMarker.enabled = false;
            }
            else if (!CNetwork.IsServer())
            {
                m_dmSpawnerMarker.enabled = false;
            }

            Actor.RegisterCallback(EEvents.SPAWNER_BORN_START, 
                delegate(EEvents id, object data)
                {
                    m_dmSpawnerMarker.enabled = false;
                }
            );
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        // Stops all three buff loops. A buff that was never added leaves its handle unset.
        StopAndClear(ref m_armorLoopFx);
        StopAndClear(ref m_healLoopFx);
        StopAndClear(ref m_manaLoopFx);
    }

    [CriticalRPC]
    protected void OnArmorBuffAddRPC()
    {
        EnableRenderers(m_armorMesh);
    }

    [CriticalRPC]
    protected void OnHealBuffAddRPC()
    {
        EnableRenderers(m_syringeMesh);
    }

    /// <summary>
    /// Turns on every renderer that GetComponentsInChildren returns under go, so the armor or
    /// syringe mesh appears. It only enables and never hides.
    /// </summary>
    private void EnableRenderers(GameObject go)
    {
        Renderer[] armorRenderers = go.GetComponentsInChildren<Renderer>();
        foreach (Renderer rend in armorRenderers)
        {
            rend.enabled = true;
        }
    }

    protected void Spawn(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnSpawnEnemies", EFxControl.Networked);
        PlaySound(m_soundRayDelay, "Sounds/Enemies/Spawner/Ray");
    }

    [CriticalRPC]
    protected void RPCActivateCratter()
    {
        if (m_craterObj)
        {
            m_craterObj.enabled = true;
        }
    }

    [CriticalRPC]
    protected void OnManaBuffAddRPC()
    {
        // Waits m_changeManatextureDelay, 0.1 by default, then sets the main texture of every
        // material on m_bodyRenders to m_manaTexture.
        CallAsync(m_changeManatextureDelay, delegate()
        {
            foreach (Material mat in m_bodyRenders.materials)
            {
                mat.mainTexture = m_manaTexture;
            }
        });
    }
}

/*
 * Fires ammo-limited projectiles from a vehicle-mounted turret at a target that callers supply
 * through SetTarget. Begin locks movement and action rules. Deploy spawns a networked projectile
 * aimed at the target, with commands whose source is the vehicle's driver, and spends one ammo.
 * End or interrupt unlock the rules. Each ammo change raises an event, and reaching full or empty
 * also sends a server RPC; CanUse requires ammo above zero.
 */
using UnityEngine;

public class CSheepTurretRangedAttack : CClockedBrainTool, IRangedTool {
    public GameObject m_projectile;
    public GameObject m_spawnPoint;
    public GameObject m_commandHolder;
    public int m_maxAmmo = 5;
    public int m_ammo = 3;
    // need this for the tool to be compatible with the current brain.
    public float m_range;

    private Vector3 m_targetPos = Vector3.zero;
    private IRulesSemaphore m_semaphore;

    #region UnityMethods
    protected override void Awake() {
        base.Awake();
        m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL });
        // Keeps the starting ammo within 0..m_maxAmmo.
        m_ammo = Mathf.Clamp(m_ammo, 0, m_maxAmmo);
    }
    #endregion
    #region Template Methods
    protected override void OnBegin() {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        m_semaphore.Lock();
    }

    protected override void OnDeploy() {
        // A zero target is treated as no target, so nothing is fired and no ammo is spent.
        if (!m_projectile || m_targetPos == Vector3.zero) {
            return;
        }

        // Instantiate projectile.
        GameObject projectile;
        // Without a spawn point this offset is rotated by the turret's orientation, giving 1 unit
        // up and 1.2 units forward.
        Vector3 spawnPos = new Vector3(0f, 1f, 1.2f);
        if (m_spawnPoint == null) {
            spawnPos = transform.position + transform.rotation * spawnPos;
        } else {
            spawnPos = m_spawnPoint.transform.position;
        }
        projectile = (GameObject)CNetwork.Instantiate(m_projectile, spawnPos, Quaternion.LookRotation(transform.forward));

        // Set projectile target.
        Vector3 targetPos = m_targetPos - 1f * Vector3.up;
        // The projectile aims one unit below the stored target position.
        CQuadraticMovement move = projectile.GetComponent<CQuadraticMovement>();
        if (move) {
            move.SetTarget(targetPos);
        }

        // Set projectile commands.
        CCommandHolder pCommandHolder = projectile.GetComponentInChildren<CCommandHolder>();
        // The command source is the vehicle's driver actor, so this needs a CVehicle with a driver
        // on the same object.
        CActor cmdActor = GetComponent<CVehicle>().GetDriver().Actor;
        pCommandHolder.SetCommandSource(cmdActor);

        pCommandHolder.SetCommand(m_commandHolder);

        RemoveAmmo();

        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);
    }

    protected override void OnEnd() {
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }

    protected override void OnInterrupt() {
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }
    #endregion

    #region public methods
    /// <summary>
    /// Adds one round and returns true; returns false without changes when already full.
    /// </summary>
    public bool Reload() {
        if (IsAmmoFull()) {
            return false;
        }
        AddAmmo();
        Actor.TriggerEvent(EEvents.SHEEP_TURRET_RELOAD);
        return true;
    }

    private void AddAmmo() {
        m_ammo++;
        Actor.TriggerEvent(EEvents.ON_SHEEP_TURRET_CHANGE_AMMO, m_ammo);
        if (m_ammo >= m_maxAmmo) {
            // Because Reload only adds when not full, this fires on the round that fills the
            // turret.
            CNetwork.Call("RPCAmmoEvent", this, RPCMode.Server, true);
        }
    }

    private void RemoveAmmo() {
        m_ammo--;
        Actor.TriggerEvent(EEvents.ON_SHEEP_TURRET_CHANGE_AMMO, m_ammo);
        // Fires when the round spent leaves the turret at zero or less.
        if (m_ammo <= 0) {
            CNetwork.Call("RPCAmmoEvent", this, RPCMode.Server, false);
        }
    }

    [CriticalRPC]
    protected void RPCAmmoEvent(bool isFull) {
        if (isFull) {
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_CUP_CUP_FULL_OF_AMMO);
        } else {
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_CUP_CUP_OUT_OF_AMMO);
        }
    }

    /// <summary>
    /// Assigns directly, without clamping to m_maxAmmo and without the full or empty RPC.
    /// </summary>
    public void SetAmmo(int p_ammo) {
        m_ammo = p_ammo;
        Actor.TriggerEvent(EEvents.ON_SHEEP_TURRET_CHANGE_AMMO, m_ammo);
    }

    public int GetAmmo() {
        return m_ammo;
    }

    public bool IsAmmoFull() {
        return m_ammo >= m_maxAmmo;
    }
    #endregion

    #region accessors method
    public void SetTarget(Vector3 p_targetPos) {
        m_targetPos = p_targetPos;
    }

    public float GetRange() {
        return m_range;
    }
    #endregion

    #region override
    public override bool CanUse() {
        return base.CanUse() && GetAmmo() > 0;
    }
    #endregion
}

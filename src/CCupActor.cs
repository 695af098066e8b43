/*
 * Drives a rideable cup that slides over the floor with its own acceleration, braking and spin,
 * and hurts things while fast. The owner updates m_speed each frame, snaps the cup to floor height
 * by raycast, and enables the hitter only above a share of max speed. Other peers receive the
 * speed and ease toward it. Riders are ignored by the cup's interactions while aboard, enemy
 * riders die after getting off, and when two cups meet the slower one takes the damage.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class CCupActor : CSpecialEnemyActor
{
    // Acceleration.
    public float        m_acceleration = 1.0f; // m/s^2
    public float        m_breakForce = 0.5f; // m/s^2
    // Max speed.
    public float        m_maxSpeed = 10.0f;
    public float        m_maxRotationSpeed = 10.0f; // deg/s^2
    public float        m_startHitMaxSpeedPercent = 0.3f;
    /// <summary>
    /// Damage taken by the slower cup when two cups collide.
    /// </summary>
    public int          m_onCupCollisionDamage = 45;

    public CCommandHolder   m_enemyHitOnCupDestroy;
    public CCommandHolder   m_playersHitOnCupDestroy;

    public float        m_playerHandling = 1.3f;
    public float        m_enemyHandling = 1.3f;
    /// <summary>
    /// Multiplies acceleration in Update and SetDirection.
    /// </summary>
    float               m_handling = 1;

    public GameObject   m_interactions;

	Vector3 m_dir = Vector3.zero;
    Vector3 m_speed = Vector3.zero;

    public GameObject m_hitter;
    CharacterController m_caracterController;
    CDangerZoneBasicRegister m_dangerZone;

    /// <summary>
    /// Cached so SetHitterActivity only touches components when the state actually changes.
    /// </summary>
    bool m_lastHitterState = false;

    protected override void Awake()
    {
        base.Awake();

        // Turns off physics collisions with every floor collider within 200 units; the raycast in
        // Update keeps the height instead.
        Collider[] terrain = Physics.OverlapSphere(transform.position, 200, 
            CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());
        for (int i = 0; i < terrain.Length; ++i)
        {
            Physics.IgnoreCollision(collider, terrain[i]);
        }

        // Starting from true lets the SetHitterActivity(false) call below pass its change check
        // and disable every hitter interaction mode.
        m_lastHitterState = true;
        SetHitterActivity(false);

        m_caracterController = GetComponent<CharacterController>();
        m_dangerZone = GetComponent<CDangerZoneBasicRegister>();

        Actor.RegisterCallback(EEvents.PRE_PASSENGER_IN, (id, data) =>
        {
            if (CNetwork.IsServer())
            {
                m_dangerZone.Activate();
            }
            CDriver driver = data as CDriver;
            if (driver)
            {
                // Adds the rider to each interaction's ignore list so the cup does not hit its own
                // driver.
                IgnoreRider(driver.gameObject);
            }
        });
        Actor.RegisterCallback(EEvents.PRE_PASSENGER_OUT, (id, data) =>
        {
            if (CNetwork.IsServer())
            {
                m_dangerZone.Deactivate();
            }
            CDriver driver = data as CDriver;
            if (driver != null)
            {
                GameObject go = driver.gameObject;
                // The rider stays ignored for 0.8 seconds after leaving. The object is captured
                // and null-checked because it may be destroyed by then.
                CallAsync(0.8f, delegate()
                {
                    if (go != null)
                    {   
                        UnignoreRider(go);
                    }
                });
            }
        });
        Actor.RegisterCallback(EEvents.ON_PASSENGER_OUT, (id, data) =>
        {
            CDriver d = data as CDriver;
            // Enemies that leave the cup receive 999 damage two seconds later.
            if (d && d.Actor is CEnemyActor)
            {
                CallAsync(2, delegate()
                {
                    d.Actor.ExternalExecute(new CDamageCmd(this, 999));
                });
            }
        });
    }

    public void SetHitterActivity(bool active)
    {
        if (active == m_lastHitterState)
        {
            return;
        }
        m_lastHitterState = active;

        CInteractionMode[] intData = m_hitter.GetComponents<CInteractionMode>();
        for (int i = 0; i < intData.Length; ++i)
        {
            intData[i].enabled = active;
        }
    }

    protected override void Start()
    {
        base.Start();

        CVehicle cveh = GetComponent<CVehicle>();
        CNewBaseAiBrain cnbaib = GetComponent<CNewBaseAiBrain>();

        //Stop AI if no riders & no passengers
        if (!cveh.IsFull() || cveh.GetDriver().Actor is CHeroActor)
        {
            // The AI brain stops unless the cup is full and its driver is not a hero.
            if (cnbaib != null)
            { 
                cnbaib.Running = false; 
            }

        }
       
    }
    /// <summary>
    /// These three do nothing, so the cup's facing comes only from the speed-driven spin in Update.
    /// </summary>
    public override void StartMoving() { }
    public override void InstantLookAt(Vector3 pos) { }
    public override void InstantTurnTo(Vector3 dir) { }

    public override EExecuteReturn FilterExecute(CBaseCmd cmd)
    {
        // If we got an external actor, but it is not me.
        CCupActor ca = cmd.Source as CCupActor;
        // Commands from another cup, other than collision commands themselves, always stop here.
        if (ca != null && cmd.Source != this && !(cmd is CCupCollisionCmd))
        {
            // Whichever has a higher speed reduces the life of the other.
            if (ca.GetSpeed().sqrMagnitude > GetSpeed().sqrMagnitude)
            {
                // Comparing squared magnitudes avoids square roots, and equal speeds hurt neither
                // cup. The faster cup receives a zero-damage collision command.
                ExternalExecute(new CCupCollisionCmd(ca, m_onCupCollisionDamage));
                ca.ExternalExecute(new CCupCollisionCmd(this, 0));
            }
            return EExecuteReturn.STOP;
        }

        // Damage, heal, design death, cup collision, rider expulsion and sheep turret commands
        // pass straight through; the rest go to the special-enemy filter.
        if (cmd is CDamageCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        if (cmd is CHealCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        if (cmd is CDesignDeathCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        if (cmd is CCupCollisionCmd)
        {
            return EExecuteReturn.CONTINUE;
        }

        if (cmd is CExpelRidersCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        if (cmd is CSheepTurretCmd)
        {
            return EExecuteReturn.CONTINUE;
        }

        return base.FilterExecute(cmd);
    }

    public override void StopMoving()
    {

		SetDirection(Vector3.zero);
    }
    public override void TurnTo(Vector3 dir)
    {
		SetDirection(dir);
    }

    private float GetRotationSpeed()
    {
		float sqrSpeed = m_speed.magnitude;
		// Guards the division below against a zero max speed.
		if (m_maxSpeed == 0)
		{
			return 0;
		}
        // Rotation speed grows linearly with speed: a max speed of 10, a max rotation of 10 and a
        // speed of 5 give 5.
        return m_maxRotationSpeed * (sqrSpeed / m_maxSpeed);
    }

    private void IgnoreRider(GameObject driver)
    {
        if (driver == null)
        {
            return;
        }
        CInteractionMode[] intData = m_interactions.GetComponents<CInteractionMode>();
        for (int i = 0; i < intData.Length; ++i)
        {
            intData[i].m_ignoredObjects.Add(driver);
		}
    }

    private void UnignoreRider(GameObject driver)
    {
        if (driver == null)
        {
            return;
        }
        CInteractionMode[] intData = m_interactions.GetComponents<CInteractionMode>();
        for (int i = 0; i < intData.Length; ++i)
        {
            intData[i].m_ignoredObjects.Remove(driver);
        }
    }

	/// <summary>
	/// Only the owner simulates. When m_dir is longer than 0.2, speed grows by handling times
	/// direction times acceleration times deltaTime and is clamped to m_maxSpeed; otherwise the
	/// brake applies.
	/// </summary>
	void Update()
    {
        //STEER
        if (CNetwork.IsMine(this))
        {
            //Accerelate
            if (m_dir.magnitude > 0.2f)
                m_speed = Vector3.ClampMagnitude(m_speed + m_handling * m_dir * m_acceleration * Time.deltaTime, m_maxSpeed);
            
            //Brake
            else
            {
                // Below one frame's braking amount, the speed snaps to zero. Otherwise it shrinks
                // by the fraction m_breakForce times deltaTime; 0.5 at 0.02 seconds removes 1% per
                // frame.
                if (m_speed.magnitude < m_breakForce * Time.deltaTime)
                {
                    m_speed = Vector3.zero;
                }
                else
                {
                    m_speed -= m_speed * m_breakForce * Time.deltaTime;

                }
            }

            //SetPosition
            RaycastHit hit;
            // Casts from 100 units above, down 150 units onto floor layers, and keeps the cup 0.6
            // above the hit; with no hit, the height is left alone.
            if (Physics.Raycast((transform.position + Vector3.up * 100), Vector3.down, out hit, 150, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue()))
            {
                transform.position = new Vector3(transform.position.x, hit.point.y + 0.6f, transform.position.z);
            }

            // Hitter interactions switch on and off with the speed threshold in Hitting.
            SetHitterActivity(Hitting());

            // rotate&move the object
            if (m_caracterController)
            {
                m_caracterController.Move(m_speed * Time.deltaTime);
            }
            // Spins about its local up axis whenever it moves, whatever the steering direction.
            transform.RotateAroundLocal(Vector3.up, GetRotationSpeed() * Time.deltaTime);


        }
    }

    public bool Hitting()
    {
        if (m_maxSpeed == 0 || IsDead())
        {
            return false;
        }
        // With a max of 10 and a start percent of 0.3, the cup hits from a speed of 3.
        return m_speed.magnitude >= m_maxSpeed * m_startHitMaxSpeedPercent;
    }

    private void SetDirection(Vector3 dir)
    {
		m_dir = dir;
        // Applies one acceleration step at once, so a new direction acts before the next Update.
        m_speed = Vector3.ClampMagnitude(m_speed + m_handling * m_dir * m_acceleration * Time.deltaTime, m_maxSpeed);
    }

    public float GetMaxSpeed()
    {
        return m_maxSpeed;
    }

    public Vector3 GetSpeed()
    {
        return m_speed;
    }

    public void SetSpeed(Vector3 newSpeed)
    {
        // Allows up to twice max speed for external pushes; steering acceleration in Update clamps
        // it back to m_maxSpeed.
        m_speed = Vector3.ClampMagnitude(newSpeed, m_maxSpeed * 2.0f);
    }

    public void ChangeVelDirection(Vector3 newVelDir)
    {
        CharacterController charc = GetComponent<CharacterController>();
        if (charc == null)
        {
            return;
        }

        Vector3 vel = charc.velocity;
        // Keeps the controller's current speed and takes the direction from newVelDir; a non-unit
        // vector scales the result.
        m_speed = vel.magnitude * newVelDir;
    }

	#region InteractCommands
	public override void OnInteractCommandReceived (CInteractCmd cmd)
	{
        CVehicle cveh = GetComponent<CVehicle>();
        if (cveh.IsFull() || cveh.IsPromised())
            return;

        // Marking the vehicle promised before sending the embark command makes later interactions
        // return at the check above.
        cveh.MarkAsPromised();
        cmd.Source.ExternalExecute(new CEmbarkCmd(this, GetComponent<CVehicle>().GetState()));
	}

    protected override bool CanInteract(CActor actor)
    {
        CVehicle vehicle = GetComponent<CVehicle>();
        return vehicle != null && !vehicle.IsFull();
    }


    #endregion

    private IEnumerator SyncClientSpeeds(Vector3 newDir)
    {
        // Actually this apply only to the client.
        while (true)
        {
            // Loops until the next Deserialize stops it, moving m_speed each frame a fraction
            // deltaTime times m_acceleration toward the received speed.
            m_speed = Vector3.Lerp(m_speed, newDir, Time.deltaTime * m_acceleration);
            yield return null;
        }
    }
    #region Network


    public override void Serialize(BitStream str)
    {
        // Only m_speed is written; Deserialize reads it on the other side.
        str.Serialize(ref m_speed);
    }

    public override void Deserialize(BitStream str)
    {
        Vector3 newDir = Vector3.zero;
        
        
        str.Serialize(ref newDir);
        

        // StopCoroutine by name only stops coroutines started by name, so both calls use the
        // string form, leaving one easing loop per cup.
        StopCoroutine("SyncClientSpeeds");
        StartCoroutine("SyncClientSpeeds", newDir);
       
    }
    #endregion
}

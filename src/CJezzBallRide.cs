/*
 * Runs a server-only arena ride. Once every party player stands inside the players area, it closes
 * both doors, sets the checkpoint there, starts the timeline and spawns a shooter that summons a
 * snake after a delay. When the timeline reports it is finished, it fires the end event, spawns a
 * super chest, stops and destroys the current shooter and reopens the doors. m_activated and
 * m_finished make activation and finishing happen once each, and Update drives both transitions.
 */
using System.Collections.Generic;
using UnityEngine;

public class CJezzBallRide : CCriticalComponent
{
	public CDoor m_enterDoor;
	public CDoor m_exitDoor;

    public CTimeLine m_timeline;
    public float m_minShootTime = 5;
    public float m_maxShootTime = 15;
    public GameObject m_ballShootersPrefab;
    public float m_snakeMoveSpeed = 12.0f;
    public float m_snakeDuration = 25.0f;

	public CInsideColliderCheck m_playersArea;

	public Transform m_chestPosition;

    private bool m_activated;
    private bool m_finished;
    private int m_snakeCount;
    private CJezzBallShooters m_shooter;


    private void Update()
    {
        if (!CNetwork.IsServer())
            return;

        if (m_finished)
            return;

        if (!m_activated)
        {
            List<GameObject> gos = m_playersArea.GetWhowsInside();
            int numPlayers = CGameDirector.GetInstance().GetPartySystem().GetPlayers().Length;

			//Test for activation No Missing players
			if (gos.Count >= numPlayers && numPlayers > 0)
			{
				Activate();
			}
        }
        else
        {
            //Wait until ride is finished
            if (m_timeline && m_timeline.IsFinished())
            {
                Finish();
            }
        }
    }

    private void Activate()
    {
		CGameEventEngine.StaticTriggerEvent(EGameEvent.RIDE_START, this);
		// The first shooter uses a fixed 3 to 5 second delay instead of the m_minShootTime to
		// m_maxShootTime range used by the public overload.
		AddNewShooter(Random.Range(3f, 5f));
        if (m_timeline)
            m_timeline.Play();

        m_activated = true;
		CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(transform.position);

		if (m_enterDoor)
			m_enterDoor.Close();
		if (m_exitDoor)
			m_exitDoor.Close();
    }

    private void Finish()
    {
        if (!CNetwork.IsServer())
            return;

		CGameEventEngine.StaticTriggerEvent(EGameEvent.RIDE_END, this);

        CGameDirector.GetInstance().SpawnSuperChest(m_chestPosition);

        //Destroy shooters
        if (m_shooter)
        {
            m_shooter.Finish();
            CNetwork.Destroy(m_shooter.gameObject);
        }

		//Open doors
		if (m_enterDoor)
			m_enterDoor.Open();
		if (m_exitDoor)
			m_exitDoor.Open();

        m_finished = true;
    }

    /// <summary>
    /// These values are copied onto each snake when a shooter creates it, so a change here only
    /// affects snakes created afterwards.
    /// </summary>
    public void SetSnakeInfo(float moveSpeed, float duration)
    {
        if (!CNetwork.IsServer())
            return;

        m_snakeMoveSpeed = moveSpeed;
        m_snakeDuration = duration;
    }

    public void AddNewShooter()
    {
        AddNewShooter(Random.Range(m_minShootTime, m_maxShootTime));
    }

    private void AddNewShooter(float dueTime)
    {
        if (!CNetwork.IsServer())
            return;

        // m_finished is set at the end of Finish, so once the ride is over no further shooters are
        // spawned.
        if (m_finished)
            return;

        GameObject go = CNetwork.Instantiate(m_ballShootersPrefab, transform.position, Quaternion.identity) as GameObject;
        m_shooter = go.GetComponent<CJezzBallShooters>();
        // The shooter must be parented before SetInitialPosition, which reads transform.parent as
        // the ride area it circles.
        m_shooter.transform.parent = transform;
        m_shooter.SetInitialPosition();

        CJezzBallShooters shooter = m_shooter;
        // m_snakeCount counts summon requests when the delay expires; the snake itself may appear
        // later, because the shooter waits until it finds a living target.
        CallAsync(dueTime, () =>
        {
            m_snakeCount++;
            // Uses the shooter created here, even if a newer one has been added since.
            shooter.SummonSnake(this);
            
        });
    }

    public int GetSpawnedSnakeCount()
    {
        return m_snakeCount;
    }
}

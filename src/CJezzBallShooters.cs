/*
 * Moves a shooter around the edges of its parent ride's box and, once asked to, spawns one snake
 * aimed at a player before destroying itself. Each frame it moves along its forward direction, and
 * on the server it turns 90 degrees at each corner of a box whose half-extents come from the
 * parent's lossyScale. After SummonSnake, the server checks every frame for a living target,
 * preferring non-bot heroes. It then creates a networked snake, copies the ride's snake speed and
 * duration onto it, and destroys the shooter. Finish stops the turning and summoning, but movement
 * continues.
 */
using UnityEngine;

public class CJezzBallShooters : CCriticalComponent
{
    public float m_moveSpeed = 5;
    public GameObject m_snakeActor;
    public GameObject m_jezzTarget;

    private bool m_activate = true;
    private int m_sideDirection; //0 left SI, 1 down SI, 2 right SI, 3 up SI
    private CJezzBallRide m_ride;
    private bool m_shouldSummon;

    public void SetInitialPosition()
    {
        if (!CNetwork.IsServer())
            return;

        // Range with int arguments excludes the upper bound, so the side is 0 to 3. Each case
        // places the shooter at the middle of one edge, offset along world x or z, and points it
        // along that edge in the same circuit that CheckTurn follows.
        m_sideDirection = UnityEngine.Random.Range(0, 4);

        Transform rideTransform = transform.parent;
        if (m_sideDirection == 0)
        {
            transform.position = rideTransform.position + new Vector3(-rideTransform.lossyScale.x / 2f, 0, 0);
            transform.forward = rideTransform.forward;
        }
        else if (m_sideDirection == 2)
        {
            transform.position = rideTransform.position + new Vector3(rideTransform.lossyScale.x / 2f, 0, 0);
            transform.forward = -rideTransform.forward;
        }
        else if (m_sideDirection == 3)
        {
            transform.position = rideTransform.position + new Vector3(0, 0, -rideTransform.lossyScale.z / 2f);
            transform.forward = -rideTransform.right;
        }
        else
        {
            transform.position = rideTransform.position + new Vector3(0, 0, rideTransform.lossyScale.z / 2f);
            transform.forward = rideTransform.right;
        }

    }

    private void Update()
    {
        //Move
        transform.position += transform.forward * m_moveSpeed * Time.deltaTime;

        if (!m_activate) //Ride finished
            return;

        //Check should turn 90 degress
        if (!CNetwork.IsServer())
            return;

        // Example: on side 0, once z passes the parent's z plus half its z scale, forward becomes
        // the parent's right and the side becomes 1; the cases chain 0 to 1 to 2 to 3 and back to
        // 0.
        CheckTurn();

        if (m_shouldSummon)
            CheckSummon();
    }

    private void CheckTurn()
    {
        Transform rideTransform = transform.parent;
        if (m_sideDirection == 0)
        {
            if (transform.position.z > rideTransform.position.z + rideTransform.lossyScale.z / 2f)
            {
                transform.forward = rideTransform.right;
                m_sideDirection = 1;
            }
        }
        else if (m_sideDirection == 1)
        {
            if (transform.position.x > rideTransform.position.x + rideTransform.lossyScale.x / 2f)
            {
                transform.forward = -rideTransform.forward;
                m_sideDirection = 2;
            }
        }
        else if (m_sideDirection == 2)
        {
            if (transform.position.z < rideTransform.position.z - rideTransform.lossyScale.z / 2f)
            {
                transform.forward = -rideTransform.right;
                m_sideDirection = 3;
            }
        }
        else
        {
            if (transform.position.x < rideTransform.position.x - rideTransform.lossyScale.x / 2f)
            {
                transform.forward = rideTransform.forward;
                m_sideDirection = 0;
            }
        }
    }

    public void Finish()
    {
        m_activate = false;
    }

    public void SummonSnake(CJezzBallRide ride)
    {
        m_ride = ride;
        m_shouldSummon = true;
    }

    protected void CheckSummon()
    {
        if (!CNetwork.IsServer())
            return;

        // With no living player the method returns and m_shouldSummon stays set, so the shooter
        // keeps circling and retries next frame.
        GameObject target = FindTargetPlayer();

		//Still no one
		if (target == null)
			return;

        // The snake faces the shooter's right, the same direction FindTargetPlayer measures angles
        // against.
        GameObject snakeGo = CNetwork.Instantiate(m_snakeActor, transform.position, Quaternion.LookRotation(transform.right)) as GameObject;
        CSnakeActor snake = snakeGo.GetComponent<CSnakeActor>();
        snake.m_moveSpeed = m_ride.m_snakeMoveSpeed;
        snake.m_duration = m_ride.m_snakeDuration;

        snake.m_motorEngine.SetFloorAttached(false);

        snake.SetTarget(target);
        snake.SetRide(m_ride);
        // Destroying the shooter here means each shooter produces at most one snake.
        CNetwork.Destroy(gameObject);
    }

    protected GameObject FindTargetPlayer()
    {
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        //Filter dead players
        players = CGameplayUtilities.GetAliveActors(players);

		Collider[] nonBots = CGameplayUtilities.GetFiltredActors(players, (arg) => {
			CHeroActor theHero=arg.GetComponent<CHeroActor>();
			return !CGameplayUtilities.IsBot(theHero);
		});
		// Bots are considered only when no living non-bot hero remains.
		if (nonBots.Length>0)
			players=nonBots;

		// Picks the player with the smallest PlanifiedAngle between the direction to them and the
		// shooter's right; an empty list leaves selIndex at -1 and returns null.
		float minDist = 9999f;
        int selIndex = -1;
        for (int i = 0; i < players.Length; i++)
        {
            Vector3 toTarget = (players[i].transform.position - transform.position).normalized;
            float dist = CLinearAlgebra.PlanifiedAngle(toTarget, transform.right);

            if (dist < minDist)
            {
                minDist = dist;
                selIndex = i;
            }
        }

        if (selIndex != -1)
        {
            return players[selIndex].gameObject;
        }else{
			return null;
		}
    }
}

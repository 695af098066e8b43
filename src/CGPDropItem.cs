/*
 * Base behaviour for pickups, and it runs only on the server. After a short catch delay, each item
 * ages toward m_lifeTime. It is pulled toward nearby eligible actors, calls the subclass's
 * Collected when one comes within m_pickRadius, and calls Destroyed when it expires. An item that
 * is not already travelling under CStraightLineMovement gets a random heading that avoids walls.
 * Network state sync stays off until the item first moves toward an actor.
 */
using UnityEngine;

public abstract class CGPDropItem : CActorComponent
{
	public float m_evilGain = 4.0f;

	public float m_lifeTime = 8.0f;
	public float m_pickRadius = 2.0f;
    public float m_magnetArea = 10.0f;

	public float m_startSpeed = 10.0f;
	public float m_accelUp = 8.0f;
	public float m_accelDown = 3.0f;
	public float m_maxSpeed = 20.0f;

	// Designer Parameters
	private float m_canCatch = 0.2f;
	
	public EDropType	m_dropType;
	public LayerMask	m_pickUpLayers;
	public float		m_idleTime;
	
	private float m_actualSpeed;
	protected float m_lifeCount = 0.0f;


	// Use this for initialization
	virtual protected void Awake() {

        if (!CNetwork.IsServer())
            return;

		networkView.stateSynchronization = NetworkStateSynchronization.Off;
        m_lifeCount = 0.0f;
	}
	
	virtual protected void Start() {

        if (!CNetwork.IsServer())
            return;

		// VERIFICA SE O ITEM TEM VELOCIDADE. NESSE CASO, ELE SERA CONTROLADO POR CStraightLineMovement
		CStraightLineMovement moveController = GetComponent<CStraightLineMovement> ();
		if(moveController){
			if(!moveController.IsTravelling()) {
				// 	SE O ITEM NAO TIVER VELOCIDADE, ELE TERA UM VETOR DE DIRECAO RANDROMICO
				float rotation = Random.Range(0, 3.14f * 2.0f);
				int cont = 0;

				// Rerolls while a wall lies between the item and the point m_distance away along
				// the candidate heading in the local right/forward plane; after eleven rerolls the
				// last angle is kept even if it is still blocked.
				while (CUnityUtils.WallsBetween(transform.position,
				                                     transform.position +  (Mathf.Cos(rotation) * transform.right + Mathf.Sin(rotation) * transform.forward) * moveController.m_distance)) {
					rotation = Random.Range(0, 3.14f * 2.0f);

					cont ++;
					
					if (cont > 10)
						break;					
				}

				// Converts the angle from radians to degrees for RotateAroundY.
				moveController.RotateAroundY( rotation * 180.0f / Mathf.PI);
			}
		}
	}

	virtual protected void Update() {

        if (!CNetwork.IsServer())
            return;
		
		// os itens geralmente iniciam precisando de um tempo pra penetrar no chao
		if(animation.IsPlaying("drop01"))
			return;
		
		// m_canCatch starts at 0.2 s; neither the lifetime count nor the magnet pull runs until it
		// drops below zero.
		m_canCatch -= Time.deltaTime;
		
		if( m_canCatch < 0)
        {
			// itens tem tempo de vida
		    m_lifeCount += Time.deltaTime;			
		    if( m_lifeCount > m_lifeTime )
            {
                if (EventEngine)
                {
                    EventEngine.TriggerEvent(EEvents.ITEM_DESTROY);
                }
				Destroyed();
                CNetwork.Destroy(this.gameObject);
			}

			// itens tem raio de atracao
			Vector3 toHero = Vector3.zero;
			Collider[] cols = Physics.OverlapSphere( transform.position, m_magnetArea, m_pickUpLayers.value );
			// Each eligible collider outside m_pickRadius overwrites toHero in turn, so the last
			// one in the overlap results sets the pull direction.
			foreach( Collider col in cols )
            {
                CActor actor = col.GetComponent<CActor>();
                if (actor == null)
                    continue;

                // Dead actors, spawners and enemies not possessed by the DM are never attracted
                // and can never collect.
                if (actor.IsDead())
                    continue;

                if (actor is CSpawnerActor)
                    continue;

                if ((actor is CEnemyActor) &&
                    !((CEnemyActor)actor).IsDMPossessed())
                {
                    continue;
                }

				float dist = Vector3.Distance(col.transform.position, transform.position);

				// item collected
				if( dist < m_pickRadius )
                {
					// personagem pegou o item - FAZ O CODIGO DO ITEM COLLETED
					Collected( actor );
                    if (EventEngine)
                    {
                        EventEngine.TriggerEvent(EEvents.ITEM_COLLECTED, this);
                    }

					CNetwork.Destroy(this.gameObject);
					break;
				}
				
				// now, to the Player it's going...	
				toHero = col.transform.position - transform.position;
			}
			
			if(toHero != Vector3.zero )
            {
                // Flattened so the pull is horizontal; dividing by the magnitude makes each step
                // m_actualSpeed * deltaTime long. With m_accelUp 8 from rest, the speed reaches 4
                // after 0.5 s and is capped at m_maxSpeed.
                toHero.y = 0;
				// synch
				networkView.stateSynchronization = NetworkStateSynchronization.Unreliable;
				
				m_actualSpeed += (m_accelUp * Time.deltaTime);
				m_actualSpeed = Mathf.Min(m_actualSpeed, m_maxSpeed);
				transform.position += toHero * m_actualSpeed * Time.deltaTime / toHero.magnitude;
			}
            else
            {
				// With no target, the speed decays by m_accelDown per second and is floored at
				// zero, so a renewed pull starts from whatever speed remains.
				m_actualSpeed -= (m_accelDown * Time.deltaTime);
				m_actualSpeed = Mathf.Max(m_actualSpeed, 0);
			}
		}
	}
	
	public abstract void Collected(CActor actor);
	
	public abstract void Destroyed();	
}

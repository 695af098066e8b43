using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Faz o monstro caminhar para frente e, de tempo em tempo, parar e mudar a direção aleatoriamente.
/// Se bater em alguma superfície, rotaciona para evitar a colisão.
/// </summary>

public class CRandomWalk : CActorComponent
{
    public float m_speed = 10.0f;
    public float m_minTimeToTurn = 5.0f;
    public float m_maxTimeToTurn = 10.0f;
    public float m_cooldown = 10.0f;                  // IdleDuration
    public LayerMask m_bounceLayers;
    public bool m_followPlayers;

    bool m_idle;
    CGrabbableActor m_grabbableActor;

    void Start() {
        m_grabbableActor = GetComponent<CGrabbableActor>();

        if (EventEngine) {
            // After a throw or release, End restores an upright pose.
            EventEngine.RegisterCallback(EEvents.END_OBJECT_THROW, new DActorSystemEvent( End ) );
            EventEngine.RegisterCallback(EEvents.END_OBJECT_RELEASE, new DActorSystemEvent( End ) );
        }

        // Only the owner drives the turn cycle and the movement. The initial random turn runs on
        // every instance.
        if (CNetwork.IsMine(this)) {
            StartCoroutine(RandomRotate());
        }

        // The difference of two uniform values lies in (-1, 1) and is weighted toward zero.
        float rotate = Random.value - Random.value;
        transform.RotateAroundLocal (transform.up, rotate * 180f);
    }

    void Update() {
        // Movement stops while the actor is grabbed, airborne or idling.
        if (CNetwork.IsMine(this) && !m_grabbableActor.IsGrabbed() && ! m_grabbableActor.InTheAir() && ! m_idle) {
            RaycastHit hit;

            Vector3 fwd = transform.forward;
            // A hit within 2.5 units turns the monster to face along the flattened surface normal.
            if (Physics.Raycast( new Ray( this.transform.position, transform.forward), out hit, 2.5f, m_bounceLayers.value)) {
                fwd = hit.normal;
                fwd.y = 0;
                transform.forward = fwd;
            }
            transform.Translate(fwd * m_speed * Time.deltaTime, Space.World);

            // Gruda no terreno.
            if ( Physics.SphereCast(transform.position + Vector3.up * 10, 0.2f, Vector3.down, out hit, 150, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue() ) ) {
                Vector3 pos = transform.position; 
                pos.y = hit.point.y;
                transform.position = pos;
            }
        }
    }

    /// <summary>
    /// Cycle: walk for a random time in [min, max], idle for m_cooldown seconds, then take a new
    /// heading. If the actor is grabbed or airborne at either check, that step is skipped, so
    /// m_idle and the events keep their last state until a later pass.
    /// </summary>
    IEnumerator RandomRotate() {
        while (true) {
            // Delay em que o monstro anda em frente.
            yield return new WaitForSeconds(Random.Range(m_minTimeToTurn, m_maxTimeToTurn));

            if (!m_grabbableActor.IsGrabbed() && !m_grabbableActor.InTheAir()) {
                Actor.TriggerEvent(EEvents.RANDOM_WALK_IDLE_START);
                // Inicio do delay parado do monstro.
                m_idle = true;
            }

            yield return new WaitForSeconds(m_cooldown);

            if (!m_grabbableActor.IsGrabbed() && !m_grabbableActor.InTheAir()) {
                if (m_followPlayers) {
                    // Faces a randomly chosen player on the horizontal plane. With no players, it
                    // turns randomly instead.
                    UnityEngine.Collider[] _players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
                    if (_players.Length > 0) {
                        UnityEngine.Collider _player = _players[UnityEngine.Random.Range(0, _players.Length)];
                        Vector3 dir = _player.transform.position - transform.position;
                        dir.y = 0;
                        transform.forward = dir.normalized;
                    } else {
                        // Delay no final do idle, aqui o monstro olha para um novo sentido.
                        float rotate = Random.value - Random.value;
                        transform.RotateAroundLocal (transform.up, rotate * 180f);
                    }
                } else {
                    // Delay no final do idle, aqui o monstro olha para um novo sentido.
                    float rotate = Random.value - Random.value;
                    transform.RotateAroundLocal (transform.up, rotate * 180f);
                }

                Actor.TriggerEvent(EEvents.RANDOM_WALK_IDLE_END);
                // Final do delay parado do monstro.
                m_idle = false;
            }
        }
    }

    void End( EEvents id, object data ) {
        // Keeps only the yaw, dropping any tilt left by being thrown.
        transform.rotation = Quaternion.Euler( 0, transform.rotation.eulerAngles.y, 0 );
    }
}

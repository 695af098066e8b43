/*
 * Implements a chest that a hero opens once. The interaction moves the hero to a class-specific
 * spot facing the chest. Open raises the open events and later asks a child dropper for loot, and
 * m_opened blocks any second use. On the server, each chest has a one-in-ten chance at Awake to
 * hide itself on every client through a buffered RPC and spawn a super chest in its place.
 */
using UnityEngine;


public class CChestActor : CInteractiveActor
{
    /// <summary>
    /// Inspector switch that opens the chest from Update and clears itself.
    /// </summary>
    public  bool                m_openDebug = false;
    
    protected bool              m_opened = false;
    /// <summary>
    /// Keeps the loot drop to one per chest.
    /// </summary>
    bool                        m_droped;
    
    public CInsideColliderCheck m_openArea;
    public GameObject           m_openPositionRogue;
    public GameObject           m_openPositionMage;
    public GameObject           m_openPositionWarrior;

    public GameObject           m_superChest;
    /// <summary>
    /// Delay passed to CallAsync before the dropper runs.
    /// </summary>
    public int                  m_openDeployFrame = 9;

    public bool IsInteractable
    {
        get
        {
            return !m_opened;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        if (CNetwork.IsServer())
        {
            float dice = UnityEngine.Random.value;
            // Random.value spans 0 to 1, so about one chest in ten turns super.
            if (dice <= 0.1f)
            {
                // become a Super chest .
                TurnSuper();
            }
        }
    }

    void Update()
    {
        if (m_openDebug)
        {
            // Clearing m_droped lets a debug open drop again, but Open still does nothing if the
            // chest is already open.
            m_openDebug = m_droped = false;
            Open();
        }
    }

    public override void LocalPrediction(CActor p_actor)
    {
        base.LocalPrediction(p_actor);

        // Move the player if he is a hero.
        CHeroActor ha = p_actor as CHeroActor;
        if (!ha)
        {
            return;
        }

        // Move the player in front of the chest.
        if (ha is CRogueActor)
        {
            // Rogues and warriors have their own stand points, and every other hero class uses the
            // mage spot; a missing stand point leaves the hero where it is.
            if (m_openPositionRogue)
            {
                ha.transform.position = m_openPositionRogue.transform.position;
            }
        }
        else if (ha is CWarriorActor)
        {
            if (m_openPositionWarrior)
            {
                ha.transform.position = m_openPositionWarrior.transform.position;
            }
        }
        else
        {
            if (m_openPositionMage)
            {
                ha.transform.position = m_openPositionMage.transform.position;
            }
        }

        // Look at the chest.
        ha.InstantLookAt(transform.position);

        // Open animation please.
        ha.TriggerEvent(EEvents.OPEN_CHEST);
    }

    public virtual void Open()
    {
        if (!m_opened)
        {
            TriggerEvent(EEvents.OPEN_CHEST);
            CGameEventEngine.StaticTriggerEvent(EGameEvent.OPEN_CHEST);
            m_opened = true;
            // After m_openDeployFrame, the drop happens only if a CGPDropper exists among the
            // children; with none, m_droped stays false.
            CallAsync(m_openDeployFrame,
                delegate()
                {
                    if (m_droped == false)
                    {
                        CGPDropper dropper = GetComponentInChildren<CGPDropper>();
                        if (dropper)
                        {
                            dropper.Drop();
                            m_droped = true;
                        }
                    }
                }
            );
        }
    }

    protected override bool CanInteract(CActor ha)
    {
        bool inside = true;
        // Only a locally owned actor is checked against m_openArea. Remote actors count as inside,
        // and a chest without an open area accepts any position.
        if (ha && CNetwork.IsMine(ha))
        {
            inside = m_openArea == null || m_openArea.IsInside(ha.gameObject);
        }
        return !m_opened && inside;
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        if (m_opened)
        {
            return;
        }

        Open();
    }

    public void DeactivateChest()
    {
        // Hide the chest for every one.
        if (!gameObject.active)
        {
            return;
        }
        // AllBuffered also replays the call for clients that join later, so they see the chest
        // hidden too.
        CNetwork.Call("RPCDeactivateChest", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void RPCDeactivateChest()
    {
        gameObject.SetActiveRecursively(false);
    }

    [CriticalRPC]
    public void RPCSetRotation(Vector3 frw)
    {
        transform.forward = frw;
    }

    void OnDestroy()
    {
        if (CNetwork.IsServer())
        {
            // Clears this view's buffered RPCs so they are not replayed once the chest is gone.
            CNetwork.ClearRPCBuffer(networkView.viewID);
        }
    }

    private void TurnSuper()
    {
        // Only become Super if your children is not already Super.
        if (m_superChest != null)
        {
            DeactivateChest();

            // Create a child chest.
            GameObject newChest = (GameObject)CNetwork.Instantiate(m_superChest, transform.position, transform.rotation);
             
            // The new chest sits under the same parent as this one, as a sibling.
            newChest.transform.parent = transform.parent;
        }
    }
}

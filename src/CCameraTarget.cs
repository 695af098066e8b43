/*
 * Ties an actor to the CCameraFollow on the main camera. The owning client registers its transform
 * at Start unless its CHeroInputBrain is disabled, and again when the actor receives
 * PLAYER_ASSIGN. After that assignment it unregisters on ON_ZERO_LIFE and registers again on
 * ON_REVIVE. Every call does nothing when no CCameraFollow was found.
 */
using UnityEngine;

public class CCameraTarget : CActorComponent
{
    protected CCameraFollow m_cameraFollow;

	protected void Awake()
	{
        Actor.RegisterCallback(EEvents.PLAYER_ASSIGN, RegisterSelfCallback);

        if (Camera.mainCamera != null)
        {
            m_cameraFollow = Camera.mainCamera.GetComponent<CCameraFollow>();
        }

        if(m_cameraFollow == null)
        {
            return;
        }
	}

    protected void Start()
    {
        if (!CNetwork.IsMine(gameObject))
        {
            return;
        }

        CHeroInputBrain inputModule = GetComponent<CHeroInputBrain>();

        if (inputModule != null && !inputModule.enabled)
        {
            return;
        }

        RegisterTarget();
    }

    public void RegisterSelfCallback(EEvents p_id, object p_data)
    {
        RegisterTarget();

        // The death and revive handlers are hooked only here, after player assignment.
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
        Actor.RegisterCallback(EEvents.ON_REVIVE, Ress);
    }

    public void RegisterTarget()
    {
        if (m_cameraFollow == null)
        {
            return;
        }

        m_cameraFollow.RegisterTarget(transform);
    }

    public void UnregisterTarget()
    {
        if (m_cameraFollow == null)
        {
            return;
        }

        m_cameraFollow.UnregisterTarget(transform);
    }

    private void Die(EEvents id, object data)
    {
        UnregisterTarget();
    }

    private void Ress(EEvents id, object data)
    {
        RegisterTarget();
    }
}

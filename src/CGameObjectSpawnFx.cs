/*
 * Shows a copy of a prefab at this effect's position when played. Baking instantiates one inactive
 * copy, which every play reactivates. Each play places the copy within m_randomRadius of this
 * object with this object's rotation and detaches it unless m_lockToParent is set. Stopping
 * deactivates the copy and puts it back under this object.
 */
using UnityEngine;

public class CGameObjectSpawnFx : CFxInstance
{
    public float m_activePlayTime = 0;
    public float m_randomRadius = 0;
    public bool m_lockToParent;
    public GameObject m_gameObject;
    [HideInInspector]
    public GameObject m_spawned;

    protected override void SpecificBaking()
    {
        if (m_gameObject == null)
        {
            Debug.Log("CGameObjectSpawnFx (" + CUnityUtils.GetFullGameObjectName(gameObject) + ") não recebeu um gameObject válido.");
            return;
        }

        // This single copy is reused by every play. If m_gameObject is missing, it stays null and
        // both play and stop return early.
        m_spawned = (GameObject)Object.Instantiate(m_gameObject);
        m_spawned.SetActiveRecursively(false);
    }

    protected override void SpecificStop()
    {
        if (m_spawned == null)
        {
            return;
        }

        m_spawned.transform.parent = gameObject.transform;
        m_spawned.SetActiveRecursively(false);
    }

    protected override void SpecificPlay(float p_intensity)
    {
        if (m_spawned == null)
        {
            return;
        }

        if (!m_spawned.active)
        {
            m_spawned.SetActiveRecursively(true);
        }

      
        // Only the first collider found in the copy or its children is disabled, and CallAsync
        // turns it back on 0.2 seconds later.
        var col = m_spawned.GetComponentInChildren<Collider>();
        
        if (col != null)
        {
            col.enabled = false;

            CallAsync(.2f, () =>
            {
                col.enabled = true;
            });

        }
        

        // Runs after activation; an unlocked copy is detached so it stays where it spawned.
        // CSpringer components in the copy are then told to Fly.
        attachGO();

        m_spawned.GetComponentsInChildren<CSpringer>().ForEach(x=> x.Fly());
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
    }

    protected void attachGO()
    {
        Transform lTransform = m_spawned.transform;
        lTransform.position = transform.position + (Random.insideUnitSphere * m_randomRadius);
        lTransform.rotation = transform.rotation;

        if (!m_lockToParent)
		{
			lTransform.parent = null;
		}
    }

    protected override float SpecificGetTotalTime()
    {
        return m_activePlayTime;
    }

    protected override int SpecificGetResourceID()
    {
        return m_spawned.GetInstanceID();
    }
}

/*
 * Spawns a visual prefab at this object's position in Start. It picks the critical prefab when an
 * attached CCommandHolder's command is marked critical, and otherwise the normal one, then
 * optionally parents the spawn at zero local offset. When disabled in play mode, it hides the
 * spawned object, stops its particle systems, detaches it and destroys it two seconds later.
 */
using UnityEngine;

public class CInstantiateAndParentOnAwake : CCriticalComponent 
{
    public GameObject m_prefab;
    public GameObject m_prefabCritical;
    public bool m_parent = true;
    
    private GameObject m_instantiated;


    void Start()
    {
        CCommandHolder[] commandHolders = GetComponents<CCommandHolder>();
        bool critical = false;
        // Each holder with a command overwrites critical, and the loop stops at the first true, so
        // the result is true if any command is critical. Holders without a command leave the
        // previous value in place.
        for (int i = 0; i < commandHolders.Length; ++i)
        {
            if(commandHolders[i] != null && commandHolders[i].GetCommand() != null)
            {
                critical = commandHolders[i].GetCommand().m_critical;
            }

            if(critical)
            {
                break;
            }
        }

        if(critical)
        {
            SpawnCritical();
        }
        else
        {
            SpawnNormal();
        }
    }


    void OnDisable()
    {
        // OnDisable also fires outside play mode, and there this cleanup is skipped.
        if (!Application.isPlaying)
        {
            return;
        }



        if (m_instantiated != null)
        {

            var particleSystems = m_instantiated.GetComponentsInChildren<ParticleSystem>();

            if(m_instantiated.renderer != null)
                m_instantiated.renderer.enabled = false;

            var meshRenderers = m_instantiated.GetComponentsInChildren<Renderer>();
            foreach(var renderers in meshRenderers)
            {
                renderers.enabled = false;
            }

            // The Renderer loop above also disables the particle renderers, so this loop turns
            // them back on after Stop. That lets already emitted particles stay visible during the
            // 2-second delay, and detaching keeps the object alive if this parent is destroyed
            // first.
            foreach(var particleSystem in particleSystems)
            {
                particleSystem.Stop();
                particleSystem.renderer.enabled = true;
            }
            
            m_instantiated.transform.parent = null;
            GameObject.Destroy(m_instantiated, 2.0f);
        }

    }

    void SpawnNormal()
    {
        if(!m_prefab)
        {
            return;
        }

        GameObject view = (GameObject)Instantiate(m_prefab, transform.position, Quaternion.LookRotation(transform.forward));

        view.name = "View";

        if (m_parent)
        {
            view.transform.parent = transform;
            view.transform.localPosition = Vector3.zero;
            view.transform.localRotation = Quaternion.identity;
        }

        m_instantiated = view;
    }

    void SpawnCritical()
    {
        if(m_prefabCritical != null)
        {   
            GameObject view = (GameObject)Instantiate(m_prefabCritical, transform.position, Quaternion.LookRotation(transform.forward));

            view.name = "ViewCritical";

            if (m_parent)
            {
                view.transform.parent = transform;
                view.transform.localPosition = Vector3.zero;
                view.transform.localRotation = Quaternion.identity;
            }

            m_instantiated = view;
        }
        else
        {
            SpawnNormal();
        }
    }
}

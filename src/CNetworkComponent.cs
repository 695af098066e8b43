/*
 * Handles network housekeeping for one object. Awake numbers every CCriticalComponent by its
 * position in the GameObject's component array. Buffered RPCs for the view are cleared when the
 * object is marked destroyed or really destroyed, but only while NetworkedInstatiated is set;
 * clearing the flag stops a second clear. When a player disconnects, that player's buffered RPCs
 * are cleared, and objects they owned are destroyed if m_destroyOnDisconnected is set.
 */
using UnityEngine;

[System.Serializable]
public class CComponentLifestyleInfo
{
    public Component m_component;
    public EComponentLifestyle      m_lifestyle;
}

[RequireComponent(typeof(NetworkView))]
public class CNetworkComponent : CCriticalComponent 
{
    public CComponentLifestyleInfo[]     m_killInfo;

    public bool NetworkedInstatiated { get; set; }

    public bool m_clearRPCOnDestroy = true;
    public bool m_destroyOnDisconnected = false;
    private bool m_destroyed = false;
    private Component[] m_allComponents = null;

	#region unity methods
	public void Awake() 
	{
        FillComponentIndexes();
	}
	#endregion

    #region public methods

    void FillComponentIndexes()
    {
        // Indexes follow GetComponents order, so they depend on the order components sit on the
        // GameObject.
        Component[] components = AllComponents;
        for (int i = 0; i < components.Length; i++)
        {
            if (components[i] is CCriticalComponent)
            {
                CCriticalComponent componentRPC = (CCriticalComponent)components[i];
                componentRPC.ComponentIndex = i;
            }

        }
    }

    public Component[] AllComponents
    {
        get
        {
            if (m_allComponents == null)
            {
                // Filled on first access and cached; components added later are not in the array.
                m_allComponents = GetComponents<Component>();
            }
            return m_allComponents;
        }
    }

    public bool IsDestroyed()
    {
        return m_destroyed;
    }

    public void MarkAsDestroyed()
    {
        m_destroyed = true;

        if(NetworkedInstatiated && m_clearRPCOnDestroy)
        {
            CNetwork.ClearRPCBuffer(networkView.viewID);
        }

        // Clearing the flag keeps OnDestroy from clearing the buffer a second time.
        NetworkedInstatiated = false;

        MeshRenderer renderer = gameObject.GetComponent<MeshRenderer>();
        if (renderer != null)
        {
            // Only the MeshRenderer is hidden; the GameObject and its other components stay alive.
            renderer.enabled = false;
        }
    }
    #endregion

    #region RPC handlers

    void OnPlayerDisconnected(NetworkPlayer p)
    {
        CNetwork.ClearRPCBuffer(p);

        if (networkView.owner == p && m_destroyOnDisconnected)
        {
            CNetwork.Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        if (NetworkedInstatiated)
        {
            NetworkedInstatiated = false;
            CNetwork.ClearRPCBuffer(gameObject.networkView.viewID);
        }
    }
    #endregion
}

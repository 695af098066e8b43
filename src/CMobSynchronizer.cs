/*
 * Gives each registered mob transform a shared id and streams its position and yaw through one
 * network view. The owning instance allocates ids and announces registrations and removals by
 * buffered RPC, so peers fill m_transformMap with id-to-view-ID entries. A server that does not
 * own the view also adds the transforms to its own list. When writing, dead entries are pruned and
 * each live one is sent as an id plus packed data. Readers resolve the id through the map and
 * apply the data.
 */
using UnityEngine;
using System.Collections.Generic;

public class CMobSynchronizer : CCriticalComponent
{	
	// -------- Debug ---------
	public bool m_debug = false;
	
	// -------- Intimate ---------
	private static CMobSynchronizer m_singleton = null;
	
	// This counter counts how many IDs were given so far - on both clients and on server!
	public int m_IDCounter = 0;
	
	/// <summary>
	/// These are the transforms this instance writes, while m_transformMap serves reading.
	/// </summary>
	private List<CSyncedTransform> m_transformList = new List<CSyncedTransform>();
	public Dictionary<int, NetworkViewID> m_transformMap = new Dictionary<int, NetworkViewID>();

	// -------- Static ---------
	public static void RegisterSyncedTransform(Transform tr, NetworkViewID vid)
	{
		// With no owning instance, the registration is silently dropped.
		if (m_singleton != null)
			m_singleton.Internal_RegisterSyncedTransform(tr, vid);

        return;
	}
	
	// --------- UNITY CALLBACKS ------------
	public void Awake()
	{
        // Only the owning instance becomes the singleton and allocates ids.
        if (!CNetwork.IsMine(this)) return;

        if (m_singleton != null)
        {
            Debug.LogError("Existem dois MobSynchronizers instanciados!");
            return;
        }	

		m_singleton = this; // Can only exist one MobSynchronizer per NetworkView!
        // Each backend level load empties both collections and clears this view's RPC buffer
        // through CNetwork.
        BackEndEvents.OnBackEndLevelLoaded.Register(((x)=> 
        { 
            m_transformMap.Clear();
            this.m_transformList.Clear();
            CNetwork.ClearRPCBuffer(networkView.viewID);
        }));
	}
	
	
	// --------- NonStatic Internals ----------
	private int AllocateID()
	{
		// The pre-increment makes the first id 1, and ids travel as short.
		return ++m_IDCounter;
	}
	
	private void Internal_UnregisterSyncedTransform(int counter)
	{
		CNetwork.Call("Remote_RemoveSyncedTransform", this, RPCMode.OthersBuffered, counter);
	}

	public void Internal_RegisterSyncedTransform(Transform tr, NetworkViewID vid)
	{		
		int counter = AllocateID();
		
		// OthersBuffered means peers that join later also receive this registration.
		CNetwork.Call("Remote_RegisterSyncedTransform", this, RPCMode.OthersBuffered, counter, vid);
		m_transformList.Add(new CSyncedTransform(tr, vid, counter));
	}	

    [CriticalRPC]
	public void Remote_RegisterSyncedTransform(int counter, NetworkViewID vid)
	{
		// Dictionary.Add throws if the same id arrives twice.
		m_transformMap.Add((short)counter, vid);
		if (CNetwork.IsServer() && !CNetwork.IsMine(this))
			m_transformList.Add(new CSyncedTransform(NetworkView.Find(vid).transform, vid, counter));
	}

    [CriticalRPC]
	public void Remote_RemoveSyncedTransform(int counter)
	{
		m_transformMap.Remove((short)counter);
		// Every peer drops the map entry, but only a non-owning server also prunes its list.
		if (CNetwork.IsServer() && !CNetwork.IsMine(this))
			m_transformList.RemoveAll((cs) => { return cs.m_id == (short)counter; } );
	}
	
	public void OnSerializeNetworkView(BitStream bs)
	{
        char n = (char)0;

        if (bs.isWriting)
        {
            // The loop walks backwards so RemoveAt does not shift unvisited entries, and each dead
            // entry is announced for removal.
            for (int i = m_transformList.Count - 1; i >= 0; --i)
                if (m_transformList[i].m_transform == null || m_transformList[i].IsDestroyed())
                {
                    Internal_UnregisterSyncedTransform(m_transformList[i].m_id);
                    m_transformList.RemoveAt(i);
                }

            // With zero entries nothing is written, not even the count.
            n = (char)m_transformList.Count;
            if (n == 0)
                return; // Bufferless messages aren't needed here really

            bs.Serialize(ref n);

            foreach (CSyncedTransform syTr in m_transformList)
            {
                bs.Serialize(ref syTr.m_id);
                SerializeTransform(syTr.m_transform, bs);
            }
        }
        else
        {
            bs.Serialize(ref n);
            if (n == 0)
                return;

            // Each entry is a short id followed by a packed position and yaw angle.
            for (int i = 0; i < n; ++i)
            {
                short id = 0;               
                Transform tr = null;

                bs.Serialize(ref id);
                NetworkViewID vid;

                if (m_transformMap.TryGetValue(id, out vid))
                {
                    NetworkView nv = NetworkView.Find(vid);
                    if (nv != null)
                    if (nv.gameObject.transform != null)
                        tr = nv.gameObject.transform;
                }   

                // tr stays null when the id is unknown or its view was not found.
                DeserializeTransform(tr, bs);
            }
        }
	}
	
	//--------- SER/DESER Object with id ----------
	private void DeserializeTransform(Transform tr, BitStream bs)
	{
		Vector3 pos = CLossyStaticSerializer.DeserializeVector3_7bytes(bs);
		float angle = CLossyStaticSerializer.DeserializeAngle_2bytes(bs);

        // we still read, because our buffer is buggered otherwise...
        if (tr == null)
            return;

        // A CMobSmoother takes the values for smoothing; otherwise the position and a yaw-only
        // rotation are set directly.
        CMobSmoother ms = tr.GetComponent<CMobSmoother>();
        if (ms != null)
        {   // For smoothing
            ms.UpdateFromNet(pos, angle); 
        }
        else
        {   // For simple directness
            tr.position = pos;
			tr.rotation = Quaternion.Euler(0, angle, 0);
		}
	}
	
	private void SerializeTransform(Transform tr, BitStream bs)
	{
		CLossyStaticSerializer.SerializeVector3_7bytes(tr.position, bs);
		// Precisamos sempre mandar apenas Y!
		CLossyStaticSerializer.SerializeAngle_2bytes(tr.rotation.eulerAngles.y, bs);
	}

    private class CSyncedTransform
    {
        public CSyncedTransform(Transform p_tr, NetworkViewID p_vid, int p_id)
        {
            m_transform = p_tr;
            m_viewID = p_vid;
            m_id = (short)p_id;
            m_networkComponent = p_tr.GetComponent<CNetworkComponent>();
        }

        public Transform m_transform;
        public NetworkViewID m_viewID;
        public CNetworkComponent m_networkComponent;
        public short m_id;

        /// <summary>
        /// A transform that had no CNetworkComponent at construction counts as destroyed, so the
        /// writer prunes it.
        /// </summary>
        public bool IsDestroyed()
        {
            if (m_networkComponent == null)
                return true;

            return m_networkComponent.IsDestroyed();
        }
    }
}

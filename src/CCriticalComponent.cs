/*
 * MonoBehaviour base that gives components networked call helpers and a timed callback queue.
 * Incoming RPCs that carry zero to eight NetworkViewIDs are packed into a stack and handed to
 * CNetwork._RPCReceiver, while the server-relay variants forward a payload to a single player
 * under the receiver name with the same ID count. The CallAll and CallOthers helpers send calls
 * through CNetwork with buffered RPC modes. CallAsync queues CAsyncOp entries in m_asyncOps and
 * starts the AsyncOpUpdate coroutine once; that coroutine counts each entry down, fires it when
 * due and stops when the list is empty, and OnEnable restarts it after the object is reactivated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CCriticalComponent : MonoBehaviour {
    #region Async RPCS

    private CBaseEventEngine _m_eventEngine;
    /// <summary>
    /// Cached on first access; GetComponent runs again on every read while the lookup keeps
    /// returning null.
    /// </summary>
    protected CBaseEventEngine EventEngine
    {
        get
        {
            if (this._m_eventEngine == null)
            {
                this._m_eventEngine = this.GetComponent<CBaseEventEngine>();
            }
            return this._m_eventEngine;
        }
    }

    /// <summary>
    /// One receiver per count of NetworkViewIDs, zero to eight, each handing the raw payload and a
    /// stack built from the IDs to CNetwork._RPCReceiver.
    /// </summary>
    [RPC]
    void RPCReceiver_0(byte[] p_payload) {
        // With no IDs an empty stack is passed rather than null.
        CNetwork._RPCReceiver(p_payload, new Stack<NetworkViewID>());
    }
    [RPC]
    void RPCReceiver_1(byte[] p_payload, NetworkViewID p_nvid1) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1));
    }
    [RPC]
    void RPCReceiver_2(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2));
    }
    [RPC]
    void RPCReceiver_3(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3));
    }
    [RPC]
    void RPCReceiver_4(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4));
    }
    [RPC]
    void RPCReceiver_5(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5));
    }
    [RPC]
    void RPCReceiver_6(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6));
    }
    [RPC]
    void RPCReceiver_7(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7));
    }
    [RPC]
    void RPCReceiver_8(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7, NetworkViewID p_nvid8) {
        CNetwork._RPCReceiver(p_payload, CNetwork.BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7, p_nvid8));
    }

    /// <summary>
    /// Each relay runs where the RPC arrives and re-sends the same payload and IDs to p_target
    /// only, under the receiver name with the same ID count, so ServerRelay_N always pairs with
    /// RPCReceiver_N.
    /// </summary>
    [RPC]
    void RPCReceiver_ServerRelay_0(NetworkPlayer p_target, byte[] p_payload) {
        networkView.RPC("RPCReceiver_0", p_target, p_payload);
    }
    [RPC]
    void RPCReceiver_ServerRelay_1(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1) {
        networkView.RPC("RPCReceiver_1", p_target, p_payload, p_nvid1);
    }
    [RPC]
    void RPCReceiver_ServerRelay_2(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2) {
        networkView.RPC("RPCReceiver_2", p_target, p_payload, p_nvid1, p_nvid2);
    }
    [RPC]
    void RPCReceiver_ServerRelay_3(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3) {
        networkView.RPC("RPCReceiver_3", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3);
    }
    [RPC]
    void RPCReceiver_ServerRelay_4(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4) {
        networkView.RPC("RPCReceiver_4", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4);
    }
    [RPC]
    void RPCReceiver_ServerRelay_5(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5) {
        networkView.RPC("RPCReceiver_5", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5);
    }
    [RPC]
    void RPCReceiver_ServerRelay_6(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6) {
        networkView.RPC("RPCReceiver_6", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6);
    }
    [RPC]
    void RPCReceiver_ServerRelay_7(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7) {
        networkView.RPC("RPCReceiver_7", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7);
    }
    [RPC]
    void RPCReceiver_ServerRelay_8(NetworkPlayer p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7, NetworkViewID p_nvid8) {
        networkView.RPC("RPCReceiver_8", p_target, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7, p_nvid8);
    }

    //Broadcast a method call, the local call will NOT occur.
    protected void CallAll(DNetworkedDelegate p_delegate) {
        // The delegate overloads also pass this view's network group to CNetwork.Call_WithGroup.
        CNetwork.Call_WithGroup(RPCMode.AllBuffered, this, networkView.group, p_delegate);
    }

    protected void CallAll(string p_func, params object[] p_parms) {
        // AllBuffered keeps the call in the RPC buffer, so players who connect later still receive
        // it.
        CNetwork.Call(p_func, this, RPCMode.AllBuffered, p_parms);
    }

    protected void CallAll<T>(System.Action<T> md, T p) {
        // The generic overloads send by the delegate's method name, so the delegate must point to
        // a method that receivers can find under that name.
        CNetwork.Call(md.Method.Name, this, RPCMode.AllBuffered, p);
    }

    protected void CallAll<T1,T2>(System.Action<T1,T2> md, T1 p1,T2 p2) {
        CNetwork.Call(md.Method.Name, this, RPCMode.AllBuffered, p1,p2);
    }

    protected void CallAll<T1,T2,T3>(System.Action<T1,T2> md, T1 p1,T2 p2,T3 p3) {
        CNetwork.Call(md.Method.Name, this, RPCMode.AllBuffered, p1,p2,p3);
    }

    protected void CallAll<T1,T2,T3,T4>(System.Action<T1,T2> md, T1 p1,T2 p2,T3 p3,T4 p4) {
        CNetwork.Call(md.Method.Name, this, RPCMode.AllBuffered, p1,p2,p3,p4);
    }

    //Send to all other clients(excluding myself), the local call will NOT occur.
    protected void CallOthers(string p_func, params object[] p_parms) {
        // OthersBuffered skips the sender but is still buffered for players who connect later.
        CNetwork.Call(p_func, this, RPCMode.OthersBuffered, p_parms);
    }
    protected void CallOthers(DNetworkedDelegate p_delegate) {
        CNetwork.Call_WithGroup(RPCMode.OthersBuffered, this, networkView.group, p_delegate);
    }

    protected void CallOthers<T>(System.Action<T> md, T p) {
        CNetwork.Call(md.Method.Name, this, RPCMode.OthersBuffered, p);
    }

    protected void CallOthers<T1, T2>(System.Action<T1, T2> md, T1 p1, T2 p2) {
        CNetwork.Call(md.Method.Name, this, RPCMode.OthersBuffered, p1, p2);
    }

    protected void CallOthers<T1, T2, T3>(System.Action<T1, T2> md, T1 p1, T2 p2, T3 p3) {
        CNetwork.Call(md.Method.Name, this, RPCMode.OthersBuffered, p1, p2, p3);
    }

    protected void CallOthers<T1, T2, T3, T4>(System.Action<T1, T2> md, T1 p1, T2 p2, T3 p3, T4 p4) {
        CNetwork.Call(md.Method.Name, this, RPCMode.OthersBuffered, p1, p2, p3, p4);
    }

    protected bool ImTheOwner() {
        // Ownership of this component is decided by CNetwork.IsMine.
        return CNetwork.IsMine(this);
    }

    /// <summary>
    /// Cached like the event engine; it stays null when the object has no CNetworkComponent, a case
    /// ComponentIndex handles.
    /// </summary>
    private CNetworkComponent m_networkComponent;
    public CNetworkComponent NetworkComponent {
        get {
            if (m_networkComponent == null) {
                m_networkComponent = GetComponent<CNetworkComponent>();
            }
            return m_networkComponent;
        }
    }

    #endregion Async RPCS

    #region Serialization

    /// <summary>
    /// The base class has nothing to send; overrides should have Serialize and Deserialize write
    /// and read the same fields in the same order on the BitStream.
    /// </summary>
    public virtual bool HasSomethingToSerialize() {
        return false;
    }

    public virtual void Serialize(BitStream bts) {

    }

    public virtual void Deserialize(BitStream bts) {

    }

    #endregion Serialization

    #region ComponentID

    /// <summary>
    /// -1 marks the index as not yet computed.
    /// </summary>
    private int m_componentIndex = -1;

    /// <summary>
    /// Position of this component in the owner's component list, found once by reference search; if
    /// no match is found the value stays -1 and the search runs again on the next read.
    /// </summary>
    public int ComponentIndex {
        get {
            if (m_componentIndex == -1) {
                Component[] comps;

                // Falls back to GetComponents when no CNetworkComponent is present.
                if (NetworkComponent == null) {
                    comps = GetComponents<Component>();
                } else {
                    comps = NetworkComponent.AllComponents;
                }

                //Ensure they are all in the same order or shit will get jacked up
                for (int i = 0; i < comps.Length; i++) {
                    if (object.ReferenceEquals(this, comps[i])) {
                        m_componentIndex = i;
                        break;
                    }
                }
            }

            return m_componentIndex;
        }
        // Setting a value skips the search, and setting -1 forces the search to run again.
        set {
            m_componentIndex = value;
        }
    }

    #endregion ComponentID

    /// <summary>
    /// One delayed callback: the delay is stored as an absolute value and reduced by the absolute
    /// frame time, so a time of -0.5 waits the same half second as 0.5.
    /// </summary>
    protected class CAsyncOp : ICancelable {
        private float m_timeDelay;
        private AsyncOp m_callback;
        private bool m_canceled;
        private CAsyncOpBundle m_bundle;

        public CAsyncOp(float time, AsyncOp callback, CAsyncOpBundle bundle) {
            this.m_callback = callback;
            this.m_timeDelay = Mathf.Abs(time);
            this.m_bundle = bundle;
        }

        /// <summary>
        /// A canceled op is never ready, even after its delay has run out.
        /// </summary>
        public bool IsReady() {
            return !IsCanceled() && this.m_timeDelay <= 0f;
        }

        /// <summary>
        /// Runs the callback first, then removes this op from its bundle, so the bundle no longer
        /// reports its time.
        /// </summary>
        public void Trigger() {
            m_callback();
            this.m_bundle.RemoveCancelable(this);
        }

        #region ICancelable Members

        /// <summary>
        /// The op is removed from its bundle at once; it leaves m_asyncOps on the next
        /// AsyncOpUpdate pass through the IsCanceled check.
        /// </summary>
        public void Cancel() {
            this.m_bundle.RemoveCancelable(this);
            m_canceled = true;
        }

        public bool IsCanceled() {
            return m_canceled;
        }

        public void Update(float deltaTime) {
            // AsyncOpUpdate calls this only for ops that are neither canceled nor ready, once per
            // frame.
            this.m_timeDelay -= Mathf.Abs(deltaTime);
        }

        public float TimeLeft() {
            return this.m_timeDelay;
        }
        #endregion
    }

    /// <summary>
    /// Groups the ops from one or more CallAsync calls so they can be canceled together or queried
    /// for their longest remaining delay.
    /// </summary>
    public class CAsyncOpBundle : ICancelable {
        private List<ICancelable> m_cancelables = new List<ICancelable>();
        
        #region ICancelable Members

        public void Cancel() {
            // Walks backwards because each op's Cancel removes itself from this same list; Clear
            // then drops any entry that did not remove itself.
            for (int i = m_cancelables.Count - 1; i >= 0; i--)
            {
                m_cancelables[i].Cancel();
            }
            m_cancelables.Clear();
        }

        public void RemoveCancelable(ICancelable c) {
            m_cancelables.Remove(c);

        }

        public void AddCancelable(ICancelable c) {
            m_cancelables.Add(c);
        }

        /// <summary>
        /// Returns the longest remaining delay, or 0 when empty; ops with 0.2 and 1.5 left give
        /// 1.5, and negative leftovers are clamped by the 0 start value.
        /// </summary>
        public float TimeLeft() {
            float value = 0f;
            for (int i = 0; i < m_cancelables.Count; i++) {
                value = Mathf.Max(m_cancelables[i].TimeLeft(), value);
            }
            return value;
        }

        #endregion
    }

    /// <summary>
    /// This is a pseudo update loop.
    /// It is NOT to be used for per frame changes, but for updates based off of time.
    /// </summary>
    public virtual IEnumerator AsyncOpUpdate() {
        while(true) {
            // Clearing the flag before exiting lets the next CallAsync or OnEnable start a fresh
            // coroutine.
            if (m_asyncOps.Count == 0)
            {
                m_fakeUpdateRunning = false;
                yield break;
            }

            // Iterates backwards so RemoveAt does not skip entries; an op added by a callback
            // during this pass is appended at the end and is first seen on the next frame.
            for (int i = m_asyncOps.Count - 1; i >= 0; i--) {
                if (m_asyncOps[i].IsCanceled()) {
                    m_asyncOps.RemoveAt(i);
                } else if (m_asyncOps[i].IsReady()) {
                    // The op is removed before Trigger so a throwing callback cannot fire again,
                    // and the exception is logged instead of ending the coroutine.
                    var temp = m_asyncOps[i];
                    m_asyncOps.RemoveAt(i);

                    try {
                        temp.Trigger();
                    } catch (Exception e) {
                        Debug.LogException(e);
                    }
                } else {
                    // A waiting op only loses this frame's time, so a 0.1 delay at 0.04 per frame
                    // counts down to 0.06, 0.02 and -0.02 and fires on the fourth pass.
                    m_asyncOps[i].Update(Time.deltaTime);
                }

            }

			// Yielding once per iteration makes the loop resume on the next frame.
			yield return 0;
        }
    }

	/// <summary>
	/// Pending ops; CallAsync appends entries and only AsyncOpUpdate removes them.
	/// </summary>
	protected List<CAsyncOp> m_asyncOps = new List<CAsyncOp>();
	/// <summary>
	/// True while an AsyncOpUpdate coroutine is expected to be running; it keeps a second coroutine
	/// from being started.
	/// </summary>
	protected bool m_fakeUpdateRunning = false;

    private void OnDisable() {
        // Coroutines stop when the object is deactivated, not when only this component is disabled.
        if (!gameObject.active) {
            // Clearing the flag lets OnEnable restart the loop for ops that are still queued.
            m_fakeUpdateRunning = false;
        }
    }

    private void OnEnable() {
        // Restarts the loop after reactivation only when ops are pending and no coroutine is
        // marked as running.
        if (!m_fakeUpdateRunning && m_asyncOps.Count > 0) {
            m_fakeUpdateRunning = true;
            StartCoroutine(AsyncOpUpdate());
        }
    }

    public CAsyncOpBundle CallAsync(int frames, AsyncOp callback) {
        // Frame counts are converted at 24 per second, so 12 frames become a delay of 0.5.
        return CallAsync(frames / 24f, callback);
    }

    public CAsyncOpBundle CallAsync(float time, AsyncOp callback) {
        CAsyncOpBundle bundle = new CAsyncOpBundle();
        return CallAsync(time, callback, bundle);
    }

    public CAsyncOpBundle CallAsync(int frames, AsyncOp callback, CAsyncOpBundle bundle) {
        return CallAsync(frames / 24f, callback, bundle);
    }


    public CAsyncOpBundle CallAsync(float time, AsyncOp callback, CAsyncOpBundle bundle) {
        // A null bundle gets a fresh one, while passing an existing bundle adds this op to it so
        // that one Cancel stops all of them.
        if (bundle == null) {
            bundle = new CAsyncOpBundle();
        }
        
        CAsyncOp temp = new CAsyncOp(time, callback, bundle);
        m_asyncOps.Add(temp);
        bundle.AddCancelable(temp);

        // The coroutine is started only when none is running; ops added while it runs are picked
        // up by the existing loop.
        if (!m_fakeUpdateRunning) {
            m_fakeUpdateRunning = true;
            StartCoroutine(AsyncOpUpdate());
        }

        return bundle;
    }

    /// <summary>
    /// The purpose of this wrapper method is to allow for destroy functions on other components that need to know if:
    /// 1. Its running from garbage collection OR
    /// 2. Its running from user intention
    /// </summary>
    public void Destroy(Component p_comp) {
        UnityEngine.Object.Destroy(p_comp);
    }
}

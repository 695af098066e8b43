/*
 * Hands out promise/future pairs for asynchronous operations and resolves each one once: either
 * with the reply delivered through the promise or __TriggerNetwork, or with a timeout error.
 * StartAsync takes a 7-bit ticket and stores a register (start time, timeout, future) in the table
 * under that ticket. It then starts a coroutine that fires the timeout if the same register is
 * still there when the delay ends. Whichever of reply or timeout handles the entry first removes
 * it, so the other finds nothing and does nothing. A single instance lives across scene loads and
 * is created on demand.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CAsyncController : CBackEndComponent
{
    /// <summary>
    /// Shared instance; the first Awake or GetInstance call sets it and keeps its object across
    /// scene loads.
    /// </summary>
    private static CAsyncController m_instance;

    /// <summary>
    /// Pending operations keyed by ticket; an entry exists only from StartAsync until its reply or
    /// timeout is handled.
    /// </summary>
    private Dictionary<byte, CAsyncRegister> m_opTable = new Dictionary<byte, CAsyncRegister>();

    /// <summary>
    /// Static counter that GetNextTicket increments before masking; Reset restores it to its start
    /// value.
    /// </summary>
    static int m_ticketCounter = 31;

    void Awake()
    {
        if (m_instance == null)
        {
            m_instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    private byte GetNextTicket()
    {
        // Garantir que fazendo isso aqui, o numero de promisses nao iguala o byte max
        // Como nao temos multithreading, ok...
        m_ticketCounter++;
        // Only the low 7 bits are kept, so tickets run from 0 to 127 and wrap: counter 127 gives
        // ticket 127, counter 128 gives 0. Tickets still in the table are skipped by recursing to
        // the next value.
        byte ticket = (byte)(0x7F & m_ticketCounter);
        
        if (m_opTable.ContainsKey(ticket))
        {
            return GetNextTicket();
        }
        return ticket;
    }

    /// <summary>
    /// Drops all pending entries without triggering their futures; timeout coroutines still running
    /// then find no matching register and do nothing.
    /// </summary>
    public void Reset()
    {
        m_opTable.Clear();
        m_ticketCounter = 31;
    }

    public static CAsyncController GetInstance()
    {
        if (m_instance == null)
        {
            GameObject g = new GameObject("_AsyncOpController");
            m_instance = g.AddComponent<CAsyncController>();
            DontDestroyOnLoad(g);
        }
        return m_instance;
    }

    public static void ToConsole(CAsyncResponse r)
    {
        Debug.Log("Default AsyncCallback: " + r);
    }

    class CAsyncRegister
    {
        public float m_registerTime;
        public float m_timeOut;
        public CFuture m_future;

        public CAsyncRegister(float registerTime, float timeOut, CFuture future)
        {
            m_registerTime = registerTime;
            m_timeOut = timeOut;
            m_future = future;
        }
    }

    private IEnumerator __TimeOut(CAsyncRegister register)
    {
        yield return new WaitForSeconds(register.m_timeOut);
        // Finding this same register still in the table means no response has arrived yet, so the
        // timeout fires exactly once and never after a real reply.
        CAsyncRegister current;
        if (m_opTable.TryGetValue(register.m_future.GetAsyncTicket(), out current) && current == register
            && m_opTable.Remove(register.m_future.GetAsyncTicket()))
        {
            register.m_future.Trigger(new CTimeOutError());          
        }
    }

    public IPromise StartAsync()
    {
        return StartAsync(60f);
    }

    public IPromise StartInfinityAsync()
    {
        // 99999 seconds, about 27.8 hours, serves as an effectively unlimited timeout.
        return StartAsync(99999);
    }

    private IPromise StartAsync(float timeOut)
    {
        // The register must be added before GetFuture, which looks the future up in the table by
        // ticket.
        byte ticket = GetNextTicket();
        var p = new CPromise(ticket);
        RegisterPromisse(ticket, timeOut);
        p.SetFuture(GetFuture(ticket));
        return p;
    }

    /// <summary>
    /// Caller-side handle: triggering it routes the response through the controller by ticket, so a
    /// response given after the timeout or after Reset is dropped.
    /// </summary>
    class CPromise : IPromise
    {
        byte m_ticket;
        IFuture m_future;

        public CPromise(byte ticket)
        {
            m_ticket = ticket;
        }

        public void Trigger(CAsyncResponse r)
        {
            CAsyncController.GetInstance().Trigger(m_ticket, r);
        }

        public void SetFuture(IFuture f)
        {
            m_future = f;
        }

        public IFuture GetFuture()
        {
            return m_future;
        }

        public byte GetTicket()
        {
            return m_ticket;
        }
    }

    class CFuture : IFuture
    {
        private AsyncResponseCallback m_completionCallback;
        private AsyncSuccessResponseCallback m_successCallback;
        private AsyncFailureResponseCallback m_failureCallback;

        byte m_ticket;
        private CAsyncResponse m_response;
        private bool m_isReady = false;

        public CFuture(byte ticket)
        {
            m_ticket = ticket;
        }

        public byte GetAsyncTicket()
        {
            return m_ticket;
        }

        /// <summary>
        /// Stores the response and marks the future ready, then calls the completion callback.
        /// After that it calls either the success or the failure callback, chosen by the response's
        /// type.
        /// </summary>
        public void Trigger(CAsyncResponse r)
        {
            m_response = r;
            m_isReady = true;

            if (m_completionCallback != null)
            {
                m_completionCallback(m_response);
            }

            if (m_successCallback != null && m_response is CAsyncSuccessObject)
            {
                m_successCallback((CAsyncSuccessObject)m_response);
            }
            else if (m_failureCallback != null && m_response is CAsyncErrorObject)
            {
                m_failureCallback((CAsyncErrorObject)m_response);
            }
        }

        public CAsyncResponse AsyncResponseObject
        {
            get { return m_response; }
            set { m_response = value; }
        }

        public bool IsReady()
        {
            return m_isReady;
        }

        private IEnumerator GetEnumerator()
        {
            while (!IsReady())
            {
                yield return null;
            }
        }

        /// <summary>
        /// A callback assigned after the result arrived is invoked at once with the stored
        /// response, so late subscribers still see it; one assigned earlier is called from Trigger.
        /// </summary>
        public AsyncResponseCallback OnCompletion
        {
            get { return m_completionCallback; }
            set {
                if (IsReady()) value.Invoke(m_response);
                m_completionCallback = value; }
        }

        public AsyncFailureResponseCallback OnFailure
        {
            get { return m_failureCallback; }
            set
            {
                if (IsReady() && m_response is CAsyncErrorObject) value.Invoke((CAsyncErrorObject)m_response);
                m_failureCallback = value;
            }
        }

        public AsyncSuccessResponseCallback OnSuccess
        {
            get { return m_successCallback; }
            set
            {
                if (IsReady() && m_response is CAsyncSuccessObject) value.Invoke((CAsyncSuccessObject)m_response);
                m_successCallback = value; 
            }
        }
    }

    /// <summary>
    /// Entry point for network replies; it takes the same path as a promise's Trigger.
    /// </summary>
    public void __TriggerNetwork(byte ticket, CAsyncResponse r)
    {
        Trigger(ticket, r);
    }

    /// <summary>
    /// Tickets with no pending entry, for example after a timeout already fired, are ignored.
    /// </summary>
    private void Trigger(byte ticket, CAsyncResponse r)
    {
        CAsyncRegister op;
        if (m_opTable.TryGetValue(ticket, out op))
        {
            try
            {   
                // A reply past its deadline is turned into CTimeOutError: registered at 10 s with
                // timeout 60 s, a reply at 75 s triggers a timeout instead.
                if (Time.realtimeSinceStartup <= op.m_registerTime + op.m_timeOut)
                {
                    op.m_future.Trigger(r);
                }
                else {
                    op.m_future.Trigger(new CTimeOutError());
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("EXCEPTION EM UM FUTURE");
                Debug.Log(e);
            }
            finally
            {
                // Exceptions thrown by callbacks are only logged, and the entry is removed in
                // every case, so a ticket is resolved once.
                m_opTable.Remove(ticket);
            }
        }
    }

    private void RegisterPromisse(byte op, float timeOut)
    {
        CFuture f = new CFuture(op);
        CAsyncRegister promisse = new CAsyncRegister(Time.realtimeSinceStartup, timeOut, f);
        // Dictionary.Add throws on a ticket already present; GetNextTicket avoids this by skipping
        // tickets still in the table.
        m_opTable.Add(op, promisse);
        StartCoroutine(__TimeOut(promisse));
    }

    /// <summary>
    /// Returns null when the ticket has no pending entry.
    /// </summary>
    private IFuture GetFuture(byte ticket)
    {
        CAsyncRegister r;
        if (m_opTable.TryGetValue(ticket, out r))
        {
            return r.m_future;
        }
        return null;
    }
}

/// <summary>
/// Holds what is needed to answer a remote RSVP call and wraps futures for its result.
/// CBasePendingRSVP keeps the caller, ticket, group and RPC definition, and CPendingRSVP&lt;T&gt;
/// sends a typed answer back with them. CValueFuture forwards every IFuture member to a wrapped
/// future, and CTypedFuture&lt;T&gt; reads the result object as T.
/// </summary>
public class CBasePendingRSVP
{
    public CBasePendingRSVP(byte p_caller, byte p_ticket, byte p_group, CRPCDefinition p_def)
    {
        m_ticket = p_ticket;
        m_caller = p_caller;
        m_group = p_group;
        m_def = p_def;
    }

    public byte m_ticket;
    public byte m_caller;
    public byte m_group;
    public CRPCDefinition m_def;
    private bool m_used = false;

    public bool Used
    {
        get { return m_used; }
        set { m_used = value; }
    }

}

public class CPendingRSVP<T>
{
    private CBasePendingRSVP m_basePending;

    public CPendingRSVP(CBasePendingRSVP p_basePending)
    {
        m_basePending = p_basePending;
    }

    /// <summary>
    /// With no base request it only logs a warning; otherwise caller, ticket, group and definition
    /// go to CNetwork.AnswerRSVP with the value.
    /// </summary>
    public void Answer(T returnValue)
    {
        if (m_basePending == null)
        {
            UnityEngine.Debug.LogWarning("Someone called Answer on a CPendingRSVP, while outside a RSVP!");
            return;
        }
        UnityEngine.Debug.Log("Answering pending RSVP " + m_basePending.m_ticket);

        CNetwork.AnswerRSVP(m_basePending.m_caller, m_basePending.m_ticket, m_basePending.m_group, m_basePending.m_def, returnValue);
    }
}

public class CValueFuture : IFuture
{
    private IFuture m_future;

    #region IRSVPFuture implementation

    public CValueFuture(IFuture future)
    {
        m_future = future;
    }

    public bool IsReady()
    {
        return m_future.IsReady();
    }

    public CAsyncResponse AsyncResponseObject
    {
        get { return m_future.AsyncResponseObject; }
        set { m_future.AsyncResponseObject = value; }
    }

    /// <summary>
    /// Success means the wrapped response is a CAsyncSuccessObject, so a response not yet set gives
    /// false.
    /// </summary>
    public bool IsSuccess()
    {
        return m_future.AsyncResponseObject is CAsyncSuccessObject;
    }

    public AsyncResponseCallback OnCompletion
    {
        get { return m_future.OnCompletion; }
        set { m_future.OnCompletion = value; }
    }

    /// <summary>
    /// Throws unless the response is a CAsyncObjectResponse, so readiness and success should hold
    /// first.
    /// </summary>
    protected object GetObject()
    {
        return ((CAsyncObjectResponse)m_future.AsyncResponseObject).GetObject();
    }

    public AsyncFailureResponseCallback OnFailure
    {
        get { return m_future.OnFailure; }
        set { m_future.OnFailure = value; }
    }

    public AsyncSuccessResponseCallback OnSuccess
    {
        get { return m_future.OnSuccess; }
        set { m_future.OnSuccess = value; }
    }
    #endregion
}

public class CTypedFuture<T>: CValueFuture
{
    public CTypedFuture(IFuture future) : base(future)
    {
        
    }

    public T Value
    {
        get
        {
            // A stored object of another type throws InvalidCastException.
            return (T)GetObject();
        }
    }
}

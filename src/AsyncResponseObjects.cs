/// <summary>
/// Response objects for asynchronous operations. Every response reports success or failure through
/// IsSuccess and describes itself through ToString. Success and error are the two branches, and
/// every concrete error type (message, timeout, exception, network connection) derives from the
/// error branch, so a future's failure callback receives any of them.
/// </summary>
public abstract class CAsyncResponse : CBaseDTO
{
    public abstract bool IsSuccess();
}

public class CAsyncSuccessObject : CAsyncResponse
{ 
    public override string ToString()
    {
        return "A generic async Sucess";
    }

    public override bool IsSuccess()
    {
        return true;
    }
}

public class CAsyncErrorObject : CAsyncResponse
{
    public override string ToString()
    {
        return "A generic async error";
    }

    public override bool IsSuccess()
    {
        return false;
    }
}

public class CGenericAsyncError : CAsyncErrorObject
{
    public string m_msg;
    public CGenericAsyncError(string msg)
    {
        m_msg = msg;
    }

    public override string ToString()
    {
        return m_msg;
    }
}

public class CTimeOutError : CAsyncErrorObject
{ 
    public override string ToString()
    {
        return "The async response returned a timout error";
    }
}

public class CAsyncExceptionError : CAsyncErrorObject
{
    public string m_exceptionText;

    /// <summary>
    /// Keeps only the exception's message text, not the exception object.
    /// </summary>
    public CAsyncExceptionError(System.Exception e)
    {
        m_exceptionText = e.Message;
    }

    public override string ToString()
    {
        return "Exception ocurred during async operation: " + m_exceptionText;
    }
}

public class CAsyncNetworkConnectionObject : CAsyncErrorObject
{ 
    public UnityEngine.NetworkConnectionError m_NCE;
    public bool m_timeOut;

    public CAsyncNetworkConnectionObject()
    { }

    /// <summary>
    /// Stores the Unity connection error code and a timeout flag; the parameterless constructor
    /// leaves both at their defaults.
    /// </summary>
    public CAsyncNetworkConnectionObject(UnityEngine.NetworkConnectionError NCE, bool timeOut)
    {
        m_NCE = NCE;
        m_timeOut = timeOut;
    }
}

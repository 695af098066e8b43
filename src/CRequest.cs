/// <summary>
/// Invoked with the finished request once it completes.
/// </summary>
public delegate void DRequestReturn(CRequest p_request);

/// <summary>
/// Tracks one remote call: whether it completed, whether it succeeded, and its return value or
/// error text.
/// </summary>
public class CRequest {
	/** This property is set to true if the request has been accepted (sent)
	 * and also read by the master server peer (or in other words, the server
	 * answers that the request is read). Once this variable turns 'true', it
	 * is garanteed that Success and Return has been set to their honest values.
	 */
	protected bool m_isCompleted;
	public bool isCompleted {
		get { return m_isCompleted; }
		// The callback fires only on a false-to-true change, so setting true twice calls it once
		// and setting false never calls it.
		set {
			if (m_isCompleted != value) {
				m_isCompleted = value;
				
				if (value && m_callback != null) m_callback(this);
			}
		}
	}
	
	/** This property is set to true only if the request has been successfully
	 * executed by the server. It doesn't matter if the method returns something
	 * or not, if the method has returned, this will be true. It may be true
	 * if isCompleted is not yet set to 'true', although it is garanteed that
	 * the Return will not be set untill isCompleted is 'true'.
	 */
	public bool Success;
	public bool isMulticast;
	/** This property carries the method return from the request. It is the same
	 * as the method's returning type. If the function is void, this has no
	 * meaning either way.
	 * Note that this property may be null even if the function returns
	 * something NOT void (if the type returned is an object and the object is
	 * null). Therefore, you must rely mainly on isCompleted and check for
	 * the expected return only if it is true.
	 */
	public object Return;
	/** If this request has failed (preferably, right after a callback returns
	 * and Success is false), there it will contain the exception error message.
	 * If Success is true, it has no meaning.
	 * Note that even if the server answers before the request is completed,
	 * the client program won't be able to accept this exception before the
	 * completion of the request. Therefore, you must and should rely on Success
	 * only when (and if) isCompleted is true.
	 */
	public string ErrorMessage;
	/** It is just a reference to the CRPCDefinition that was used to create this
	 * object. For internal use only.
	 */
	public CRPCDefinition RPCDef;
	/** This attribute is a delegate that is called every time this request gets
	 * completed. You may replace the method or just override it, to create a
	 * custom callback for every request if you wish.
	 */
	protected DRequestReturn m_callback;
	
	/// <summary>
	/// m_callback is still null here, so setting isCompleted triggers nothing.
	/// </summary>
	public CRequest() {
		isCompleted = false;
		Success = false;
		Return  = null;
		ErrorMessage = null;
		RPCDef = null;
	}
	
	/* This method creates a new request specialized to be a RSVP Request.
	 * By default every request is an RSVP Request, so this RP replicates
	 * the default constructor.
	 */
	public static CRequest CreateRSVPRequest(CRPCDefinition p_def) {
		CRequest ret = new CRequest();
		ret.isMulticast = false;
		ret.isCompleted = false;
		ret.Success = false;
		ret.Return  = null;
		ret.ErrorMessage = null;
		ret.RPCDef  = p_def;
		return ret; 
	}
	
	/* This method creates a request that should serve only as a way to throw
	 * an error at the user right away. It does not make any sense to use it
	 * along with CNetwork or similar.
	 */
	public static CRequest CreateFailedRequest(string errorMessage) {
		CRequest ret = new CRequest();
		ret.isMulticast = false;
		// Because no callback is set yet, completion is not announced here; the callback fires
		// when it is assigned.
		ret.isCompleted = true;
		ret.Success = false;
		ret.Return = null;
		ret.ErrorMessage = errorMessage;
		return ret;
	}
	
	/* This method creates a request that already returns a value. It is the
	 * pair of the CreateFailedRequest, which is used to jump the execution
	 * and return a value cached previously by the request. Although it is
	 * lighter than the CreateFailedRequest because it doesn't create another
	 * string object for the request, this object does not actually cache
	 * anything, therefore it is advised to use the CreateFailedRequest in
	 * case of errors and reserve this method just to return cached values.
	 */
	 public static CRequest CreateShortCircuitRequest(bool p_isCompleted, bool p_success, object p_return) {
		CRequest ret = new CRequest();
		ret.isMulticast = false;
		ret.isCompleted = p_isCompleted;
		ret.Success = p_success;
		ret.Return = p_return;
		ret.ErrorMessage = null;
		return ret;
	}
	
	public DRequestReturn CompletionCallback {
		get { return m_callback; }
		// Assigning a callback to an already completed request calls it at once, so late
		// subscribers still hear the result.
		set { m_callback = value; if (isCompleted) m_callback(this); }
	}
}

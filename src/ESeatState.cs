/// <summary>
/// Lifecycle of a lobby seat, local or remote.
/// </summary>
public enum ESeatState
{
	RESERVED_FOR_CLIENT,	/// seat is reserved for a client 
	ALLOCATED_FOR_CLIENT,	/// seat client has registered for it and was assigned to the room
	LOCAL_ALLOCATED,		/// seat is attached to a local user
	LOCAL_BOT,				/// seat is attached to a local bot
	REMOTE_CLIENT_REPRESENTATION,	/// seat references a remote client
	REMOTE_BOT_REPRESENTATION,		/// seat is attached to a remote bot

	/// <summary>
	/// Set while a seat waits for server sync before it is assigned.
	/// </summary>
	WAITING_SERVER_SYNC,	/// seat has been queued to receive a client
}

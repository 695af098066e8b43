// This enum is meant to apply to Components, so it can control their lifespawn depending 
// on the NetworkIdentitfy existence and associated actor ownership.
public enum EComponentLifestyle
{
	/// <summary>
	/// K_OWNER_ONLY is 0, so a field left unset is owner-only, not K_ALL. A field that should cover
	/// all machines must be set to K_ALL explicitly, because K_ALL is 2.
	/// </summary>
	K_OWNER_ONLY,
	K_SERVER_ONLY, // only one instance of server ONLY, regardless of machine it's in
	K_ALL, // self explanetory. This is the default option, that includes all conditions below
	K_ALL_EXCEPT_OWNER, // i.e. serverside, or faux client. Each machine/platform has a single instance
						// of the actor, that is not associate with this actor's NetworkIdentity
	K_ALL_EXCEPT_SERVER // and those ARE the machines with NetworkIdentity ownership,
						// so here you have:
						// 	 - Each client only exist in that player's gameplay
						//	 - None of the server machine has an actor instance associated 
					   	//	   with any NetworkIdentity
}

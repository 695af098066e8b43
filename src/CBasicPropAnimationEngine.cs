/*
 * When destroyed on the server, clears this object's buffered network RPCs.
 */
using UnityEngine;

public class CBasicPropAnimationEngine : CNetworkedAnimationEngine
{
	private void OnDestroy()
	{
		if ( CNetwork.IsServer() )
		{
			CNetwork.ClearRPCBuffer( networkView.viewID );
		}
	}
}

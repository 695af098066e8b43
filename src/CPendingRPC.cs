/*
 * Holds an RPC definition, a NetworkViewID target, a component number and argument objects.
 */
using UnityEngine;

public class CPendingRPC
{
    public CRPCDefinition m_def;
    public NetworkViewID m_targetGO;
    public int m_targetComponent;
    public System.Object[] m_parms;
}

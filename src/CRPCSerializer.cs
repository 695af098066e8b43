using System.Collections;
using UnityEngine;

/// <summary>
/// A serializer class for RPC calls.
/// </summary>
public static partial class CRPCSerializer
{
    /// <summary>
    /// Maps RPC names to their definitions.
    /// </summary>
    public static System.Collections.Hashtable m_RPCNameToDef;

    /// <summary>
    /// Maps RPC indices to their definitions.
    /// </summary>
    public static System.Collections.Hashtable m_RPCIndexToDef;
}

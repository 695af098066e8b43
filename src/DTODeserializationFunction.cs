using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads one data-transfer object back from the stream, in the order its writer used.
/// </summary>
public delegate object DTODeserializationFunction(CCriticalBitStream p_stream, Stack<NetworkViewID> p_stack);

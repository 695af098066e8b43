using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Writes one data-transfer object's fields to the stream; the stack holds network view ids.
/// </summary>
public delegate void DTOSerializationFunction(object p_obj, CCriticalBitStream p_stream, Stack<NetworkViewID> p_stack);

/*
 * Writes a single RPC return value into a bit stream and view-ID stack.
 */
using System.Collections.Generic;
using UnityEngine;

public delegate void RPCReturnSerializationFunction(object p_obj, CCriticalBitStream p_stream, Stack<NetworkViewID> p_stack);

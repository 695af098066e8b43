/*
 * Reads an RPC argument array from a bit stream and view-ID stack.
 */
using System.Collections.Generic;
using UnityEngine;

public delegate object[] RPCDeserializationFunction(CCriticalBitStream p_stream, Stack<NetworkViewID> p_stack);

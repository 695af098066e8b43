/*
 * Reads a single RPC return value from a bit stream and view-ID stack.
 */
using System.Collections.Generic;
using UnityEngine;

public delegate object RPCReturnDeserializationFunction(CCriticalBitStream p_stream, Stack<NetworkViewID> p_stack);

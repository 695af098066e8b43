/*
 * Converts the arguments of animation stop and play remote calls between boxed object arrays and a
 * CCriticalBitStream, with one static method per call and direction in a shared partial class.
 * Each call has four members: Serialization writes the p_obj entries to the stream in index order,
 * Deserialization reads the same fields in the same order into a new array, and the Return pair
 * handles the call's result. Stop calls carry a string and then a float. Play calls carry a
 * string, a PlayMode sent as a 32-bit integer, and then two floats. The Return writers write
 * nothing and the Return readers give back null, so these calls send no result payload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public static partial class CRPCSerializer
{
	/// <summary>
	/// Rebuilds a stop call's arguments by reading the string first and the float second, the order
	/// the matching writers emit them. The result is a new two-slot array with a string at index 0
	/// and a boxed float at index 1.
	/// </summary>
	static object[] CGrumbtAtrozAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The array length fixes the argument count the receiver sees. It must equal the number of
		// values the writer put on the stream, here two.
		object[] l_obj = new object[2];
		// Reads must come in write order, because the stream holds no field tags. Reading the
		// float before the string would treat string data as a float and misalign every later read
		// from the same stream.
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		// ReadSingle yields a float that is boxed into the object slot, so consumers must unbox it
		// with (float), not (double) or (int).
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	/// <summary>
	/// The result writer for stop calls has an empty body, so nothing follows the arguments for a
	/// result, and the reader below must consume nothing either.
	/// </summary>
	static void CGrumbtAtrozAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	/// <summary>
	/// Returns null without touching the stream, which matches the empty writer above. If that
	/// writer ever wrote data, this reader would have to read it back or unread bytes would stay in
	/// the stream.
	/// </summary>
	static object CGrumbtAtrozAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes a play call's four arguments in a fixed order: the name string, the PlayMode as an
	/// Int32, and then two floats. Each entry is unboxed with an exact cast. If p_obj [2] holds a
	/// boxed double 0.3 instead of 0.3f, an InvalidCastException is thrown after the string and
	/// mode are already in the stream. A null float slot throws NullReferenceException, and fewer
	/// than four entries throws IndexOutOfRangeException.
	/// </summary>
	static void CGrumbtAtrozAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// String encoding is handed to CStaticSerializer, and every reader here uses
		// DeserializeString from the same helper, so both sides share one string format.
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		// The value is unboxed as PlayMode and then converted to int, so the wire carries its
		// underlying number. Peers whose PlayMode members are numbered differently would read a
		// different mode from the same integer.
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		// Both trailing values are plain floats, so swapping index 2 and 3 on only one side would
		// silently exchange their meanings, and no type check would catch it.
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Mirrors the play writer and returns a four-slot array: a string, a PlayMode and two boxed
	/// floats, in that order.
	/// </summary>
	static object[] CGrumbtAtrozAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		// The integer is cast back to PlayMode without validation. A C# enum cast accepts any int,
		// so a number matching no named member still yields a PlayMode rather than an error.
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		// For example, if the writer sent 0.5f at index 2 and 1f at index 3, this line reads 0.5f
		// and the next line reads 1f, each boxed into the same slot it came from.
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	/// <summary>
	/// Play calls also carry no result, so this writer adds nothing after the four arguments.
	/// </summary>
	static void CGrumbtAtrozAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	/// <summary>
	/// Consumes nothing and returns null, keeping the play result pair symmetric.
	/// </summary>
	static object CGrumbtAtrozAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Uses the same stop layout as the other engines, a string then a float. Because the bytes are
	/// identical across engines, nothing in the payload identifies the engine, and the caller must
	/// pair this writer with the matching reader.
	/// </summary>
	static void CMageAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Reads the string and then the float into a two-slot array, the exact reverse of the writer
	/// above.
	/// </summary>
	static object[] CMageAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	/// <summary>
	/// Empty, like every result writer in this class, so the stop call sends no return payload.
	/// </summary>
	static void CMageAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMageAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the name, the mode as Int32 and then two floats. The casts require boxed string,
	/// PlayMode and float values in slots 0 to 3.
	/// </summary>
	static void CMageAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Rebuilds the four play arguments in write order, restoring the mode as PlayMode from its
	/// integer.
	/// </summary>
	static object[] CMageAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMageAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMageAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Unboxing (float)p_obj [1] needs a boxed float. An int such as 1 in that slot throws
	/// InvalidCastException after the string has already been written.
	/// </summary>
	static void CMeleeAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Returns a new array on each call, so receivers can keep or change it without affecting later
	/// reads.
	/// </summary>
	static object[] CMeleeAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMeleeAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMeleeAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Field order here must match the reader below, because neither side writes field markers.
	/// </summary>
	static void CMeleeAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Produces slots 0 to 3 exactly as the writer filled them, with slot 1 typed PlayMode rather
	/// than int.
	/// </summary>
	static object[] CMeleeAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMeleeAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMeleeAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Stop payload: a string written by CStaticSerializer, followed by one Single.
	/// </summary>
	static void CMeleeBarrelAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Two reads and a two-slot array, matching the writer's two writes.
	/// </summary>
	static object[] CMeleeBarrelAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMeleeBarrelAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMeleeBarrelAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// The mode is stored by its numeric value, so a value outside PlayMode's named members still
	/// transmits unchanged.
	/// </summary>
	static void CMeleeBarrelAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Reads string, Int32, Single and Single in sequence. Skipping any read would shift the
	/// remaining fields.
	/// </summary>
	static object[] CMeleeBarrelAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMeleeBarrelAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMeleeBarrelAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the string first and the float second, and the reader beneath relies on that order.
	/// </summary>
	static void CMindFlayerAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Yields a string at index 0 and a boxed float at index 1.
	/// </summary>
	static object[] CMindFlayerAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMindFlayerAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMindFlayerAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes four fields in index order. Adding an argument means appending a write here and a
	/// matching read in the reader, plus enlarging its array.
	/// </summary>
	static void CMindFlayerAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// The array size of 4 must grow with any field added to the writer above, or the assignment to
	/// the new index throws.
	/// </summary>
	static object[] CMindFlayerAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMindFlayerAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMindFlayerAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Same stop format as the other engines. The p_stack argument is passed through without being
	/// read or changed here.
	/// </summary>
	static void CMinocowAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Restores the stop arguments as a string then a boxed float.
	/// </summary>
	static object[] CMinocowAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMinocowAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMinocowAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Slots 0 to 3 must hold a string, a PlayMode, a float and a float, otherwise the unboxing
	/// casts throw.
	/// </summary>
	static void CMinocowAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Mirrors the writer above field for field.
	/// </summary>
	static object[] CMinocowAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CMinocowAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CMinocowAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Stop writer, the string then the float.
	/// </summary>
	static void CNetworkedAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Rebuilds the two stop arguments in write order.
	/// </summary>
	static object[] CNetworkedAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CNetworkedAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CNetworkedAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Play writer, sending the mode as its integer value between the name and the two floats.
	/// </summary>
	static void CNetworkedAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Casts the integer back to PlayMode and boxes the two floats in order.
	/// </summary>
	static object[] CNetworkedAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CNetworkedAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CNetworkedAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the string and float stop arguments in sequence.
	/// </summary>
	static void CPhoenixFatAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Two reads matching the two writes above.
	/// </summary>
	static object[] CPhoenixFatAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CPhoenixFatAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CPhoenixFatAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Changing any field's type on this side, for example from WriteSingle to WriteInt32, requires
	/// the same change in the reader.
	/// </summary>
	static void CPhoenixFatAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Returns the four play arguments in the order they were written.
	/// </summary>
	static object[] CPhoenixFatAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CPhoenixFatAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CPhoenixFatAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Stop arguments are written as a string followed by a Single.
	/// </summary>
	static void CPhoenixSmallAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Reads them back into a two-element array.
	/// </summary>
	static object[] CPhoenixSmallAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CPhoenixSmallAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CPhoenixSmallAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the four play fields in index order.
	/// </summary>
	static void CPhoenixSmallAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Reverses the writer, slot for slot.
	/// </summary>
	static object[] CPhoenixSmallAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CPhoenixSmallAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CPhoenixSmallAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Same two-field stop encoding as the other engines.
	/// </summary>
	static void CRangedDragonAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Returns the string and the boxed float.
	/// </summary>
	static object[] CRangedDragonAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRangedDragonAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRangedDragonAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the name, the mode as Int32, then the two floats.
	/// </summary>
	static void CRangedDragonAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// The mode comes back through an unchecked enum cast, and the two floats come back in order.
	/// </summary>
	static object[] CRangedDragonAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRangedDragonAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRangedDragonAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Stop writer, the string then the float.
	/// </summary>
	static void CRogueBowAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Stop reader, two reads in the same order.
	/// </summary>
	static object[] CRogueBowAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRogueBowAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRogueBowAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Play writer with four fields. The exact-type casts throw on mismatched boxed values.
	/// </summary>
	static void CRogueBowAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Play reader returning a four-slot array.
	/// </summary>
	static object[] CRogueBowAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRogueBowAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRogueBowAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the stop string and the float.
	/// </summary>
	static void CRogueClawsAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Mirrors it into a two-slot array.
	/// </summary>
	static object[] CRogueClawsAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRogueClawsAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRogueClawsAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Writes the play name, the mode integer and the two floats.
	/// </summary>
	static void CRogueClawsAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteInt32((int)((PlayMode)p_obj [1]));
		p_bs.WriteSingle((float)p_obj [2]);
		p_bs.WriteSingle((float)p_obj [3]);
	}
	/// <summary>
	/// Reads the same four fields back in sequence.
	/// </summary>
	static object[] CRogueClawsAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = ((PlayMode)p_bs.ReadInt32());
		l_obj [2] = p_bs.ReadSingle();
		l_obj [3] = p_bs.ReadSingle();
		return l_obj;
	}
	static void CRogueClawsAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	static object CRogueClawsAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	/// <summary>
	/// Stop writer, a string followed by a Single, matching the reader below.
	/// </summary>
	static void CRogueCrateAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj [0], p_bs);
		p_bs.WriteSingle((float)p_obj [1]);
	}
	/// <summary>
	/// Reads the string and then the float, the exact reverse of the writer above.
	/// </summary>
	static object[] CRogueCrateAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj [0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj [1] = p_bs.ReadSingle();
		return l_obj;
	}
	/// <summary>
	/// Empty, so this stop call sends no return payload either.
	/// </summary>
	static void CRogueCrateAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
};

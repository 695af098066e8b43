/*
 * Converts the arguments of remote calls on several effect engine types to and from a
 * CCriticalBitStream, as part of the static partial class CRPCSerializer. Each call gets up to
 * four helpers: a writer that puts an object[] of arguments into the stream, a reader that
 * rebuilds a fresh object[] in the same order, and a return pair that writes nothing and reads
 * back null. The argument shapes are a Color followed by a float, a single bool, or no arguments
 * at all. Because the stream carries no field tags, each reader must consume exactly what its
 * writer produced, in the same order. Every helper takes a Stack<NetworkViewID> that none of these
 * bodies touch, which keeps all signatures the same.
 */
using UnityEngine;
using System.Collections.Generic;
public static partial class CRPCSerializer
{
	/// <summary>
	/// Reads the color and float of this engine's background color call. It must read the Vector4
	/// first and the single second, matching how the same layout is written for the other engines
	/// below, or both values come out misaligned.
	/// </summary>
	private static object[] CNinjaBombEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		// The array length equals the argument count, so the receiver finds the color at index 0
		// and the float at index 1.
		object[] returnParams = new object[2];
		
		// Unity converts the four read components to a Color, mapping x, y, z and w to r, g, b and
		// a. A value written as (0.5, 0.2, 1, 1) therefore comes back as that same color.
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		// The float sits right after the four color components. Reading it before the Vector4
		// would take the first color component as this value and shift everything after it.
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	/// <summary>
	/// Writes nothing and leaves the stream position unchanged. This stays consistent only because
	/// the paired return reader also reads nothing.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	/// <summary>
	/// The call yields no result, so this returns null without consuming any bytes from the stream.
	/// </summary>
	private static object CNinjaBombEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Unboxes argument 0 as a bool and writes it. A null element throws NullReferenceException, an
	/// element of any other boxed type throws InvalidCastException, and an empty array throws
	/// IndexOutOfRangeException.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads back the one bool the writer above produced and places it in a one element array for
	/// the receiver.
	/// </summary>
	private static object[] CNinjaBombEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	/// <summary>
	/// No return value travels for this call, so nothing is appended after the argument bytes.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	/// <summary>
	/// Pairs with the empty return writer above: nothing is read, and null stands for the absent
	/// result.
	/// </summary>
	private static object CNinjaBombEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Uses the same one bool layout as the vanish call. The two are separate methods, so changing
	/// one layout leaves the other untouched.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// The reader must stay in step with the writer above. If the writer ever gains a field, this
	/// method needs a matching read at the same position.
	/// </summary>
	private static object[] CNinjaBombEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CNinjaBombEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// This call has no arguments, so the writer emits nothing and any contents of p_obj are
	/// ignored.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Returns an empty array rather than null, so code that checks Length or loops over the
	/// arguments sees zero items instead of a null reference.
	/// </summary>
	private static object[] CNinjaBombEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	/// <summary>
	/// No return value, and no bytes are written.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	/// <summary>
	/// Null marks the absent result; the stream is not advanced.
	/// </summary>
	private static object CNinjaBombEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Like the visible call, this one takes no arguments and writes no payload.
	/// </summary>
	private static void CNinjaBombEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Returns a zero length array to match the empty writer above.
	/// </summary>
	private static object[] CNinjaBombEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CNinjaBombEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes the color through SerializeVector4 and then the float. The reader below consumes them
	/// in exactly this order.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		// Argument 0 must be a boxed Color. A boxed Vector4 fails the unbox with
		// InvalidCastException even though the two types convert implicitly, because unboxing
		// requires the exact type.
		CStaticSerializer.SerializeVector4(((Color) p_obj[0]), p_bs);
		
		// Argument 1 must be a boxed float. A boxed double such as 0.5 or a boxed int such as 2
		// throws InvalidCastException here, so callers must pass 0.5f or 2f.
		p_bs.WriteSingle((float) p_obj[1]);
	}
	/// <summary>
	/// Mirrors the writer above: four color components first, then one float.
	/// </summary>
	private static object[] CNinjaBombPoisonAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[2];
		
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		// Reading this float before the Vector4 would swap the meaning of the bytes, taking the
		// color's first component as the float.
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	/// <summary>
	/// No result is sent back for this call, so nothing is written.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	/// <summary>
	/// Returns null and reads nothing, in step with the empty return writer above.
	/// </summary>
	private static object CNinjaBombPoisonAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes one bool taken from argument 0. The element must be a boxed bool, or the cast throws.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads that bool back into index 0 of a one element array.
	/// </summary>
	private static object[] CNinjaBombPoisonAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CNinjaBombPoisonAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombPoisonAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Same single bool layout as the vanish call above. The reader below depends on this exact
	/// layout.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Consumes only the one bool written above. Reading more would take bytes that belong to
	/// whatever follows in the stream.
	/// </summary>
	private static object[] CNinjaBombPoisonAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CNinjaBombPoisonAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombPoisonAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Takes no arguments, so the writer is empty.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// An empty array, not null, is the argument list for a call without parameters.
	/// </summary>
	private static object[] CNinjaBombPoisonAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CNinjaBombPoisonAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombPoisonAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Another argument free call. Nothing is written, and p_obj is never indexed, so even an empty
	/// array is accepted.
	/// </summary>
	private static void CNinjaBombPoisonAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Zero length result to match the empty writer above.
	/// </summary>
	private static object[] CNinjaBombPoisonAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CNinjaBombPoisonAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaBombPoisonAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Shuriken engine background color: a Color then a float, written in that order. The reader
	/// below relies on the same order.
	/// </summary>
	private static void CNinjaShurikenEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4(((Color) p_obj[0]), p_bs);
		
		p_bs.WriteSingle((float) p_obj[1]);
	}
	/// <summary>
	/// Rebuilds the two arguments in write order. The cast to Color restores the type the receiver
	/// expects at index 0.
	/// </summary>
	private static object[] CNinjaShurikenEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[2];
		
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	private static void CNinjaShurikenEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaShurikenEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes argument 0 as a bool. It throws if the array is empty or the element is not a boxed
	/// bool.
	/// </summary>
	private static void CNinjaShurikenEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads exactly one bool, in step with the writer above.
	/// </summary>
	private static object[] CNinjaShurikenEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CNinjaShurikenEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaShurikenEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Same one bool format as the vanish call of this engine.
	/// </summary>
	private static void CNinjaShurikenEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Returns the bool at index 0. Its meaning is left to the receiving call.
	/// </summary>
	private static object[] CNinjaShurikenEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CNinjaShurikenEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaShurikenEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// No arguments, so nothing is written to the stream for this call.
	/// </summary>
	private static void CNinjaShurikenEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Returns an empty argument array for the argument free call.
	/// </summary>
	private static object[] CNinjaShurikenEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CNinjaShurikenEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaShurikenEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// An argument free call, so the writer stays empty.
	/// </summary>
	private static void CNinjaShurikenEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Zero length array, matching the empty writer.
	/// </summary>
	private static object[] CNinjaShurikenEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CNinjaShurikenEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CNinjaShurikenEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Takes no arguments. The writer is empty, and its reader returns a zero length array.
	/// </summary>
	private static void CObfuscationEffectEngine_SummonFXRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// The empty array lets the receiver treat this call like any other, with zero arguments.
	/// </summary>
	private static object[] CObfuscationEffectEngine_SummonFXRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	/// <summary>
	/// Nothing to send back, so nothing is written.
	/// </summary>
	private static void CObfuscationEffectEngine_SummonFXRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	/// <summary>
	/// Returns null as the absent result and leaves the stream where it was.
	/// </summary>
	private static object CObfuscationEffectEngine_SummonFXRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Color first, then float. The same two field layout is used by every background color call
	/// here.
	/// </summary>
	private static void CObfuscationEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4(((Color) p_obj[0]), p_bs);
		
		p_bs.WriteSingle((float) p_obj[1]);
	}
	/// <summary>
	/// Reads the Vector4 and the single in write order and restores the Color type at index 0.
	/// </summary>
	private static object[] CObfuscationEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[2];
		
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	private static void CObfuscationEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CObfuscationEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes argument 0 as one bool. The cast throws unless the element is a boxed bool.
	/// </summary>
	private static void CObfuscationEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads the one bool written above.
	/// </summary>
	private static object[] CObfuscationEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CObfuscationEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CObfuscationEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// One bool again, kept as a separate method from the vanish call so the two can differ.
	/// </summary>
	private static void CObfuscationEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Must mirror the writer above exactly, one bool and nothing more.
	/// </summary>
	private static object[] CObfuscationEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CObfuscationEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CObfuscationEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// No arguments, so the writer is empty.
	/// </summary>
	private static void CObfuscationEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Zero length array, not null.
	/// </summary>
	private static object[] CObfuscationEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CObfuscationEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CObfuscationEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Argument free call; p_obj is not read.
	/// </summary>
	private static void CObfuscationEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Empty array to match the empty writer.
	/// </summary>
	private static object[] CObfuscationEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CObfuscationEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CObfuscationEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Phoenix egg engine background color: the Vector4 form of the color, followed by a float. The
	/// order must match the reader below.
	/// </summary>
	private static void CPhoenixEggEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4(((Color) p_obj[0]), p_bs);
		
		p_bs.WriteSingle((float) p_obj[1]);
	}
	/// <summary>
	/// Reads the four components and then the float, and casts the first back to Color.
	/// </summary>
	private static object[] CPhoenixEggEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[2];
		
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	private static void CPhoenixEggEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPhoenixEggEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes one bool from argument 0. The cast throws on null or any non bool element.
	/// </summary>
	private static void CPhoenixEggEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads back that single bool.
	/// </summary>
	private static object[] CPhoenixEggEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CPhoenixEggEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPhoenixEggEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Same single bool layout as the vanish call.
	/// </summary>
	private static void CPhoenixEggEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// One read for one write; a mismatch here would shift every later read in the stream.
	/// </summary>
	private static object[] CPhoenixEggEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CPhoenixEggEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPhoenixEggEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// No arguments to write for this call.
	/// </summary>
	private static void CPhoenixEggEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// An empty array represents the empty argument list.
	/// </summary>
	private static object[] CPhoenixEggEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CPhoenixEggEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPhoenixEggEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Argument free call, so nothing is written.
	/// </summary>
	private static void CPhoenixEggEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Zero length array mirrors the empty writer.
	/// </summary>
	private static object[] CPhoenixEggEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
	private static void CPhoenixEggEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPhoenixEggEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Poo area engine background color: color via SerializeVector4, then a float, in that order.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		// Argument 0 must unbox as exactly Color.
		CStaticSerializer.SerializeVector4(((Color) p_obj[0]), p_bs);
		
		// Argument 1 must unbox as exactly float; a boxed double or int throws here.
		p_bs.WriteSingle((float) p_obj[1]);
	}
	/// <summary>
	/// Reads in write order, color then float, and restores the Color type.
	/// </summary>
	private static object[] CPooAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[2];
		
		returnParams[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
		returnParams[1] = p_bs.ReadSingle();
		
		return returnParams;
	}
	private static void CPooAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPooAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// Writes a single bool from argument 0.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads the single bool written above into a one element array.
	/// </summary>
	private static object[] CPooAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CPooAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPooAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// One bool, the same layout as the vanish call of this engine.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool) p_obj[0]);
	}
	/// <summary>
	/// Reads only the one bool that its writer produced.
	/// </summary>
	private static object[] CPooAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[1];
		
		returnParams[0] = p_bs.ReadBool();
		
		return returnParams;
	}
	private static void CPooAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
		
		
	}
	private static object CPooAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object returnParams = null;
		
		return returnParams;
	}
	/// <summary>
	/// No arguments, so nothing is written for this call.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		
		
	}
	/// <summary>
	/// Returns an empty array so the receiver sees zero arguments rather than null.
	/// </summary>
	private static object[] CPooAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
	{
		object[] returnParams = new object[0];
		
		
		return returnParams;
	}
}

/*
 * Turns the arguments and results of remote calls on several effect engines, an actor and a level
 * object into writes on a CCriticalBitStream, and turns them back. Each remote method has a group
 * of static functions: Serialization unboxes the object[] arguments in parameter order and writes
 * them, Deserialization reads them back in that same order into a new object[], and the Return
 * pair handles the call's result. Writer and reader of a group share a wire layout that is nowhere
 * declared, so any change to one must be copied to the other. Most methods have no result: their
 * return writer writes nothing and their return reader yields null. Object references use the
 * Stack<NetworkViewID> passed alongside the stream.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// The method takes no arguments, so nothing is written and p_obj is never read or
	/// length-checked. The matching reader below must read nothing too, or later data in the same
	/// stream would be misaligned.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns a zero-length array, not null, so a caller counting or looping over the arguments
	/// gets 0 without a null check; p_bs is left untouched.
	/// </summary>
	private static object[] CTreantWeakSpotEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	/// <summary>
	/// The method has no result, so this writes nothing. The reader below returns null to match.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// null here means "no result"; nothing is consumed from the stream.
	/// </summary>
	private static object CTreantWeakSpotEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same empty layout as the RPCBecameVisible group above: nothing written, nothing read.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Zero-length argument array; reads nothing from p_bs.
	/// </summary>
	private static object[] CTreantWeakSpotEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CTreantWeakSpotEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWeakSpotEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes two arguments in parameter order. The Color first goes to SerializeVector4 through
	/// Unity's implicit Color-to-Vector4 conversion (r, g, b, a become x, y, z, w), then the float
	/// follows. p_obj[0] must hold a boxed Color and p_obj[1] a boxed float. Unboxing a boxed
	/// double or int as float throws InvalidCastException, and a null element throws
	/// NullReferenceException.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Array initializer elements are evaluated left to right, so the Vector4 is read before the
	/// float, matching the write order above. Example: Color(1, 0.5, 0, 1) with 2.5f written there
	/// comes back as { Color(1, 0.5, 0, 1), 2.5f }, with the Vector4 turned back into a Color by
	/// Unity's conversion.
	/// </summary>
	private static object[] CTreantWindZoneEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
		return value;
	}

	/// <summary>
	/// No result to send for this call, so nothing is written.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWindZoneEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes one flag taken from p_obj[0], which must be a boxed bool. Any extra elements in p_obj
	/// are ignored.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the one flag and boxes it into a single-element array; true written above comes back
	/// as { true }.
	/// </summary>
	private static object[] CTreantWindZoneEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CTreantWindZoneEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWindZoneEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same single-bool layout as RPCVanishMesh above. The two groups are separate code, so editing
	/// one leaves the other unchanged.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Rebuilds the single-argument array from one ReadBool, in step with the writer above.
	/// </summary>
	private static object[] CTreantWindZoneEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CTreantWindZoneEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null because the method has no result; the stream is not read.
	/// </summary>
	private static object CTreantWindZoneEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// No arguments; nothing goes on the wire for this call.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Empty argument array paired with the empty writer above.
	/// </summary>
	private static object[] CTreantWindZoneEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CTreantWindZoneEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWindZoneEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Another argument-free call with no result; all four functions in this group do nothing
	/// beyond returning an empty array or null.
	/// </summary>
	private static void CTreantWindZoneEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantWindZoneEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CTreantWindZoneEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWindZoneEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same Color-then-float layout as the CTreantWindZoneEffectEngine background-colour group.
	/// Writer and reader here must stay in the same order, or the float would be read as part of
	/// the colour.
	/// </summary>
	private static void CFireWallFxEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CFireWallFxEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads the four colour components first, then the float. A Color(0, 0, 0, 0) with 1f
		// gives back { Color(0, 0, 0, 0), 1f }.
		object[] value = new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
		return value;
	}

	private static void CFireWallFxEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// null stands for the missing result of this call.
	/// </summary>
	private static object CFireWallFxEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// One boxed bool from p_obj[0]; p_obj must have at least one element, or indexing throws
	/// IndexOutOfRangeException.
	/// </summary>
	private static void CFireWallFxEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// One bool read, one-element array returned.
	/// </summary>
	private static object[] CFireWallFxEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CFireWallFxEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireWallFxEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Single-bool layout, mirrored by the reader below.
	/// </summary>
	private static void CFireWallFxEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CFireWallFxEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CFireWallFxEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireWallFxEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// No arguments are sent for this call.
	/// </summary>
	private static void CFireWallFxEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CFireWallFxEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CFireWallFxEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireWallFxEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Empty group: the argument writer and the return writer write nothing, and the readers return
	/// an empty array and null.
	/// </summary>
	private static void CFireWallFxEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CFireWallFxEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CFireWallFxEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireWallFxEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes the colour through SerializeVector4, then the float, in parameter order. The reader
	/// below depends on that order.
	/// </summary>
	private static void CIceWallFxEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CIceWallFxEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Left-to-right evaluation of the initializer keeps the reads in write order: colour
		// first, then the float.
		object[] value = new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
		return value;
	}

	private static void CIceWallFxEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceWallFxEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes the single flag argument; p_obj[0] must be exactly a bool.
	/// </summary>
	private static void CIceWallFxEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Returns { flag } from one ReadBool.
	/// </summary>
	private static object[] CIceWallFxEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CIceWallFxEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceWallFxEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// One bool out, one bool back in, as in the other RPCReapearMesh groups.
	/// </summary>
	private static void CIceWallFxEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CIceWallFxEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CIceWallFxEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceWallFxEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Nothing is written for this argument-free call.
	/// </summary>
	private static void CIceWallFxEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CIceWallFxEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CIceWallFxEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceWallFxEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Empty layout, matched by the empty array returned by the reader below.
	/// </summary>
	private static void CIceWallFxEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CIceWallFxEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CIceWallFxEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceWallFxEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Colour then float, same wire layout as the other RPCSetBackgroundColor groups. A Color(0.2,
	/// 0.4, 0.6, 1) with 0.5f becomes a Vector4 write followed by one single.
	/// </summary>
	private static void CProjectileSynergyFxEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Reads the Vector4 and casts it back to Color before reading the float, giving { Color, float
	/// }.
	/// </summary>
	private static object[] CProjectileSynergyFxEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
		return value;
	}

	private static void CProjectileSynergyFxEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CProjectileSynergyFxEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// p_obj[0] is unboxed as bool and written; a null element throws NullReferenceException.
	/// </summary>
	private static void CProjectileSynergyFxEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CProjectileSynergyFxEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CProjectileSynergyFxEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CProjectileSynergyFxEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CProjectileSynergyFxEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// One ReadBool rebuilds the single argument written above.
	/// </summary>
	private static object[] CProjectileSynergyFxEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CProjectileSynergyFxEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CProjectileSynergyFxEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Nothing to write for this call.
	/// </summary>
	private static void CProjectileSynergyFxEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CProjectileSynergyFxEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CProjectileSynergyFxEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CProjectileSynergyFxEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Empty group: nothing is written or read in either direction.
	/// </summary>
	private static void CProjectileSynergyFxEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CProjectileSynergyFxEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CProjectileSynergyFxEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CProjectileSynergyFxEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The single argument is unboxed as CBaseCmd, then converted to CBaseDTO for
	/// SerializeCBaseDTO. That call receives both the stream and p_stack, so the reader must get a
	/// stream and stack in matching states.
	/// </summary>
	private static void CInfernoActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	/// <summary>
	/// The DTO read back is cast to CBaseCmd. If the stream yields a CBaseDTO that is not a
	/// CBaseCmd, the cast throws InvalidCastException.
	/// </summary>
	private static object[] CInfernoActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
		};
		return value;
	}

	/// <summary>
	/// This call has a result: a boxed bool written with WriteBool. p_obj must be a bool and not
	/// null.
	/// </summary>
	private static void CInfernoActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// Reads the result and boxes it, so a true written above returns an object holding true;
	/// callers unbox it with (bool).
	/// </summary>
	private static object CInfernoActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The single argument is a boxed float. For example, 1.5f is written as one single and read
	/// back as 1.5f by the reader below.
	/// </summary>
	private static void CInfernoActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// One ReadSingle gives the one-element array { scale }.
	/// </summary>
	private static object[] CInfernoActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadSingle()
		};
		return value;
	}

	private static void CInfernoActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// null marks that this call returns nothing.
	/// </summary>
	private static object CInfernoActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same Color-then-float layout as the other RPCSetBackgroundColor groups; writer and reader
	/// must change together.
	/// </summary>
	private static void CInfernoFxEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Colour read before the float, matching the writer above.
	/// </summary>
	private static object[] CInfernoFxEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
		return value;
	}

	private static void CInfernoFxEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CInfernoFxEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes the single bool argument.
	/// </summary>
	private static void CInfernoFxEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CInfernoFxEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CInfernoFxEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CInfernoFxEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Single-bool layout, read back by the matching reader below.
	/// </summary>
	private static void CInfernoFxEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CInfernoFxEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[1]
		{
			p_bs.ReadBool()
		};
		return value;
	}

	private static void CInfernoFxEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CInfernoFxEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// No arguments are written for this call.
	/// </summary>
	private static void CInfernoFxEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CInfernoFxEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CInfernoFxEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CInfernoFxEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Empty group: nothing is written and the readers return an empty array and null.
	/// </summary>
	private static void CInfernoFxEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CInfernoFxEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[0];
		return value;
	}

	private static void CInfernoFxEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CInfernoFxEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The GameObject goes only to p_stack, never to p_bs, while the bool goes to the stream.
	/// Readers must therefore take the GameObject from a matching stack and the bool from the
	/// stream.
	/// </summary>
	private static void CPCGLevel___NetworkSetActive_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
		p_bs.WriteBool((bool)p_obj[1]);
	}

	/// <summary>
	/// Initializer elements run left to right: DeserializeGameObject uses p_stack only, then
	/// ReadBool reads the stream, giving { GameObject, bool }.
	/// </summary>
	private static object[] CPCGLevel___NetworkSetActive_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] value = new object[2]
		{
			CStaticSerializer.DeserializeGameObject(p_stack),
			p_bs.ReadBool()
		};
		return value;
	}

	/// <summary>
	/// No result for this call, so nothing is written.
	/// </summary>
	private static void CPCGLevel___NetworkSetActive_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
}

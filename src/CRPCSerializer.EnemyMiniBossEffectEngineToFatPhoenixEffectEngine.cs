/*
 * Converts the arguments of network RPCs on four enemy effect engine classes to and from a
 * CCriticalBitStream, with one region per RPC per class. In each region, a Serialization method
 * unboxes p_obj elements in index order and writes them, and a Deserialization method reads the
 * same values in the same order into a fresh object array. The Return methods write nothing and
 * yield null. Plain values travel in the bit stream, while GameObject arguments go through the
 * shared Stack of NetworkViewID instead. Payloads are empty, a single bool, a Color plus a float,
 * or one GameObject, and RPCs with the same name use the same layout in every class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;

public static partial class CRPCSerializer {

	#region CEnemyMiniBossEffectEngine

	#region RPCSetBackgroundColor

	/// <summary>
	/// The wire layout is the colour first, then the float. The Deserialization counterpart reads
	/// in exactly this order, so reordering or inserting a write here without the matching read
	/// shifts every later value in the stream. p_stack is left untouched because neither argument
	/// is an object reference.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// (Color) is an unboxing cast, so p_obj[0] must hold a boxed Color. A boxed Vector4 throws
		// InvalidCastException and a null entry throws NullReferenceException, both before
		// anything is written.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// Unboxing to Single needs an exact boxed float. A value boxed as double or int, for
		// example 0.5 instead of 0.5f, throws InvalidCastException rather than converting.
		p_bs.WriteSingle((Single)p_obj[1]);
	}
	
	/// <summary>
	/// Rebuilds the two arguments in write order and returns them as an array of length 2 whose
	/// slots follow the parameter order: index 0 is the Color and index 1 the float.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[2];
		// The cast turns the value read back into a Color before it is boxed into result[0], so
		// receivers can unbox it as Color just as the sender's array held it.
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// This must come after the colour read. The stream position advances with each read, so
		// reading the float first would consume the start of the colour data instead.
		result[1] = p_bs.ReadSingle();
		return result;
	}

	/// <summary>
	/// Nothing is written because the call yields no return value; ReturnDeserialization matches
	/// this by reading nothing.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Returns null without touching p_bs, mirroring the empty ReturnSerialization above. Reading
	/// here would pull bits that were never written for this RPC.
	/// </summary>
	private static object CEnemyMiniBossEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCVanishMesh

	/// <summary>
	/// A single bool is the whole payload. The Deserialization method below must call ReadBool
	/// exactly once to stay aligned with this write.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	/// <summary>
	/// The array is sized to one because the RPC has one parameter. The bool comes back boxed, so
	/// result[0] is either true or false, never null.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemyMiniBossEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCReapearMesh

	/// <summary>
	/// Uses the same one-bool layout as RPCVanishMesh, but the two are independent methods, so
	/// changing one format leaves the other's wire layout as it is.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the bool written by the Serialization method above. If p_obj[0] was true on the
	/// sender, result[0] is a boxed true here.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemyMiniBossEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameVisible

	/// <summary>
	/// The RPC has no parameters, so nothing is written and p_obj is never indexed. A null or
	/// non-empty array therefore passes through without error.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Returns an empty array rather than null, so a caller sees Length 0 instead of a null
	/// reference.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	/// <summary>
	/// There is no return value to encode for this RPC.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Yields null and leaves the stream untouched.
	/// </summary>
	private static object CEnemyMiniBossEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameInvinsible

	/// <summary>
	/// Another parameterless RPC: nothing reaches the stream or the ID stack.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Allocates a fresh zero-length array on each call, matching the empty write.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemyMiniBossEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#endregion	
	
	#region CEnemySpecialEffectEngine

	#region RPCEnemyBecameVisible

	/// <summary>
	/// Parameterless, like the matching RPCs in the CEnemyMiniBossEffectEngine region. Both p_bs
	/// and p_stack are ignored.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Allocates a new empty array on each call and returns it instead of null.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCEnemyBecameInvinsible

	/// <summary>
	/// Writes nothing, because the RPC carries no arguments.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CEnemySpecialEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCFlyWeapon

	/// <summary>
	/// RPCFlyWeapon carries no arguments, so its payload is empty on both sides.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	/// <summary>
	/// Returns zero arguments. p_bs is not read, so the stream position stays where the caller left
	/// it.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region ToggleHUD

	/// <summary>
	/// Encodes the single bool argument. p_obj[0] must be a boxed bool; a null entry fails at the
	/// unboxing cast.
	/// </summary>
	private static void CEnemySpecialEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	/// <summary>
	/// Reads back the one bool ToggleHUD carries and boxes it into a one-slot array.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemySpecialEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region DMHatToggle

	/// <summary>
	/// Same one-bool layout as ToggleHUD; only the bit stream is used.
	/// </summary>
	private static void CEnemySpecialEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	/// <summary>
	/// Mirrors the single WriteBool above with a single ReadBool.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemySpecialEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCSetProjectorVariable

	/// <summary>
	/// The GameObject is not written to p_bs at all. It is handed to SerializeGameObject together
	/// with p_stack, so the reference travels through the stack of NetworkViewID values rather than
	/// the bit stream.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// The cast to GameObject is a reference cast. A null entry passes through to
		// SerializeGameObject unchanged, while an object of another type throws
		// InvalidCastException.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Ignores p_bs and pulls the GameObject back from p_stack, the same channel the Serialization
	/// method used.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		// p_stack is a Stack, so values come off in last-in, first-out order; with one GameObject
		// in this RPC there is only one entry to take. The result is cast to GameObject before it
		// is boxed into the array.
		result[0] = (GameObject)CStaticSerializer.DeserializeGameObject(p_stack);
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region ToggleDMProjector

	/// <summary>
	/// Writes a one-bool payload to the bit stream and leaves p_stack untouched.
	/// </summary>
	private static void CEnemySpecialEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CEnemySpecialEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemySpecialEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCSetBackgroundColor

	/// <summary>
	/// Same wire layout as the RPCSetBackgroundColor of CEnemyMiniBossEffectEngine: colour, then
	/// float. For example, arguments (Color.white, 2f) write the colour data followed by the float
	/// 2, and the reader returns them in slots 0 and 1.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The same exact-type rule applies here: p_obj[1] has to be a boxed float, not a boxed
		// double.
		p_bs.WriteSingle((Single)p_obj[1]);
	}
	
	/// <summary>
	/// Sizes the array to two and fills it in the same order the values were written.
	/// </summary>
	private static object[] CEnemySpecialEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[2];
		// result[0] must end up a boxed Color so the receiver's unboxing cast to Color succeeds.
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCVanishMesh

	/// <summary>
	/// Writes the one bool argument of RPCVanishMesh for this class.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CEnemySpecialEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCReapearMesh

	/// <summary>
	/// One bool, the same as RPCVanishMesh in this region.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CEnemySpecialEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameVisible

	/// <summary>
	/// There are no arguments to write.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CEnemySpecialEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameInvinsible

	/// <summary>
	/// Parameterless; both p_bs and p_stack are left as they are.
	/// </summary>
	private static void CEnemySpecialEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CEnemySpecialEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CEnemySpecialEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CEnemySpecialEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#endregion	
	
	#region CFalseDropEffectEngine

	#region RPCSetBackgroundColor

	/// <summary>
	/// CFalseDropEffectEngine uses the same colour-then-float layout. A boxed Color must sit at
	/// index 0 and a boxed float at index 1, and any extra array entries are ignored.
	/// </summary>
	private static void CFalseDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the colour and then the float, leaves p_stack unused, and returns both as a
	/// two-element array.
	/// </summary>
	private static object[] CFalseDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();
		return result;
	}

	private static void CFalseDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFalseDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCVanishMesh

	/// <summary>
	/// Single-bool payload. A p_obj with no elements throws IndexOutOfRangeException before
	/// anything is written.
	/// </summary>
	private static void CFalseDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CFalseDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CFalseDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFalseDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCReapearMesh

	/// <summary>
	/// Writes the lone bool argument.
	/// </summary>
	private static void CFalseDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CFalseDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CFalseDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFalseDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameVisible

	/// <summary>
	/// The payload is empty in both directions.
	/// </summary>
	private static void CFalseDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CFalseDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CFalseDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFalseDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCBecameInvinsible

	/// <summary>
	/// There is nothing to encode for this RPC.
	/// </summary>
	private static void CFalseDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CFalseDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CFalseDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFalseDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#endregion	
	
	#region CFatPhoenixEffectEngine

	#region RPCEnemyBecameVisible

	/// <summary>
	/// No arguments. The RPCs of CFatPhoenixEffectEngine repeat the layouts used for
	/// CEnemySpecialEffectEngine under the same names.
	/// </summary>
	private static void CFatPhoenixEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CFatPhoenixEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CFatPhoenixEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCEnemyBecameInvinsible

	/// <summary>
	/// Writes nothing and reads nothing.
	/// </summary>
	private static void CFatPhoenixEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CFatPhoenixEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CFatPhoenixEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCFlyWeapon

	/// <summary>
	/// Parameterless RPC; the matching Deserialization returns a zero-length array.
	/// </summary>
	private static void CFatPhoenixEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object[] CFatPhoenixEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[0];
		return result;
	}

	private static void CFatPhoenixEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region ToggleHUD

	/// <summary>
	/// Unboxes one bool from p_obj[0] and writes it to the bit stream.
	/// </summary>
	private static void CFatPhoenixEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	/// <summary>
	/// Returns that bool boxed in a one-slot array.
	/// </summary>
	private static object[] CFatPhoenixEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CFatPhoenixEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region DMHatToggle

	/// <summary>
	/// Bool-only payload, mirrored by one ReadBool below.
	/// </summary>
	private static void CFatPhoenixEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CFatPhoenixEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CFatPhoenixEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCSetProjectorVariable

	/// <summary>
	/// Routes the GameObject through p_stack, not p_bs, just as the CEnemySpecialEffectEngine
	/// version does. A bit-stream reader for this RPC would find nothing written.
	/// </summary>
	private static void CFatPhoenixEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Takes the reference back from p_stack and leaves the bit stream position unchanged.
	/// </summary>
	private static object[] CFatPhoenixEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = (GameObject)CStaticSerializer.DeserializeGameObject(p_stack);
		return result;
	}

	private static void CFatPhoenixEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region ToggleDMProjector

	/// <summary>
	/// Writes the single bool flag.
	/// </summary>
	private static void CFatPhoenixEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool((Boolean)p_obj[0]);
	}
	
	private static object[] CFatPhoenixEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}

	private static void CFatPhoenixEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	
	private static object CFatPhoenixEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object result = null;
		return result;
	}

	#endregion	
	
	#region RPCSetBackgroundColor

	/// <summary>
	/// Colour, then float again; this order must stay in step with the Deserialization method
	/// below.
	/// </summary>
	private static void CFatPhoenixEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}
	
	/// <summary>
	/// Returns a two-element array, result[0] the Color and result[1] the float, read in the order
	/// written.
	/// </summary>
	private static object[] CFatPhoenixEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// Read last, because the float was written after the colour.
		result[1] = p_bs.ReadSingle();
		return result;
	}

	#endregion	
	
	#endregion	
}

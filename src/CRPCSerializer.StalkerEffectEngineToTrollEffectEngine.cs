/*
 * Converts the arguments and return values of remote calls on the Stalker, SuperChest, Treant and
 * Troll effect engines to and from a CCriticalBitStream, with one group of static methods per
 * call. For each call, the _Serialization method takes the boxed argument array and writes each
 * element to the bit stream in index order. The matching _Deserialization method reads the same
 * fields back, in the same order, into a new object array whose length is the argument count.
 * GameObject arguments never touch the bit stream: they go to CStaticSerializer together with the
 * shared NetworkViewID stack. Every _ReturnSerialization writes nothing and every
 * _ReturnDeserialization returns null, so no call here carries a value back, and each writer and
 * reader pair must agree on field count, type and order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Ignores p_obj and writes no bits to p_bs, so the return path of this call adds nothing to
	/// the stream. It stays in step with the reader below, which also consumes nothing.
	/// </summary>
	private static void CStalkerEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Reads nothing and yields null. The paired writer emits no bits, so any read here would take
	/// bits that belong to other data in p_bs.
	/// </summary>
	private static System.Object CStalkerEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Null is produced for every caller, whatever p_bs holds at this point.
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCVanishMesh
	private static void CStalkerEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Unboxes index 0 and writes it as a single bool. Unboxing must match the exact type: a
		// null element throws NullReferenceException, a boxed int or any other non-bool throws
		// InvalidCastException, and an empty array throws IndexOutOfRangeException before anything
		// is written.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Mirrors the writer above by reading exactly one bool. For example, true written by the
	/// serializer arrives here as l_arg[0] holding a boxed true.
	/// </summary>
	private static System.Object[] CStalkerEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// A length of 1 matches the single field the writer emits; the receiver sees this length
		// as the argument count.
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// The return of this call contributes no bits.
	/// </summary>
	private static void CStalkerEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Returns null without touching p_bs, matching the empty return writer above it.
	/// </summary>
	private static System.Object CStalkerEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCReapearMesh
	private static void CStalkerEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Uses the same one-bool layout as RPCVanishMesh, with the same unboxing rules: index 0
		// must hold a boxed bool.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the one bool that the writer above produced. If both methods later gain another field,
	/// both must add it at the same position.
	/// </summary>
	private static System.Object[] CStalkerEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One slot for the one field on the wire.
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Nothing is sent back for this call.
	/// </summary>
	private static void CStalkerEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null; p_bs is left untouched.
	/// </summary>
	private static System.Object CStalkerEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameVisible
	private static void CStalkerEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Returns a zero-length array rather than null, because the writer for this call emits
	/// nothing. The receiving side gets an empty argument list and does not have to handle null.
	/// </summary>
	private static System.Object[] CStalkerEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// No reads happen here, so p_bs keeps its position.
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty, like every return writer in this group.
	/// </summary>
	private static void CStalkerEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return with no stream access.
	/// </summary>
	private static System.Object CStalkerEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameInvinsible
	private static void CStalkerEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Takes no arguments, like RPCBecameVisible: the writer sends nothing, and this yields an
	/// empty array without reading p_bs.
	/// </summary>
	private static System.Object[] CStalkerEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// No return data for this call.
	/// </summary>
	private static void CStalkerEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CStalkerEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCSetBackgroundColor
	private static void CSuperChestEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Unboxes index 0 as a Color and hands it to SerializeVector4 with the bit stream. If that
		// method takes a Vector4, Unity's implicit Color-to-Vector4 conversion maps r, g, b and a
		// to x, y, z and w, so Color(1, 0.5, 0, 1) goes out as (1, 0.5, 0, 1). A boxed Vector4 at
		// index 0 would fail the unboxing.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The float at index 1 is written after the colour because the reader takes the four
		// components first and then the single. Unboxing requires a boxed float, so a boxed double
		// such as a 1.0 literal, or a boxed int, throws InvalidCastException.
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}
	/// <summary>
	/// Rebuilds the two arguments in write order: the four-component colour first, then the float.
	/// </summary>
	private static System.Object[] CSuperChestEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Two slots, matching the two fields the writer emits.
		System.Object[] l_arg = new System.Object[2];
		// The explicit (Color) cast makes the boxed value a Color, whatever DeserializeVector4
		// returns, so the receiver can unbox it as Color.
		l_arg[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// This read must come after the colour. Reading it first would take the float from the
		// colour's bits.
		l_arg[1] = (System.Single)p_bs.ReadSingle();
		return l_arg;
	}
	/// <summary>
	/// The colour call sends nothing back.
	/// </summary>
	private static void CSuperChestEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return; p_bs is not read.
	/// </summary>
	private static System.Object CSuperChestEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCVanishMesh
	private static void CSuperChestEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Same single-bool layout as the Stalker version of this call; index 0 must be a boxed
		// bool.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the one bool written above.
	/// </summary>
	private static System.Object[] CSuperChestEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// No return bits.
	/// </summary>
	private static void CSuperChestEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CSuperChestEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCReapearMesh
	private static void CSuperChestEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, with the same exact-type unboxing rule as the other mesh calls.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads that bool back into a one-element array.
	/// </summary>
	private static System.Object[] CSuperChestEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Empty return writer.
	/// </summary>
	private static void CSuperChestEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CSuperChestEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameVisible
	private static void CSuperChestEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Argument-free call: an empty array is returned and p_bs is not consumed.
	/// </summary>
	private static System.Object[] CSuperChestEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CSuperChestEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CSuperChestEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameInvinsible
	private static void CSuperChestEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Returns an empty argument list, matching a writer that emits nothing.
	/// </summary>
	private static System.Object[] CSuperChestEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// No return data.
	/// </summary>
	private static void CSuperChestEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CSuperChestEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCTurnOnMatch
	private static void CTreantEffectEngine_RPCTurnOnMatch_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// This call carries no arguments. The writer sends nothing and this returns an empty array,
	/// not null.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCTurnOnMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_RPCTurnOnMatch_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null, without reading p_bs.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCTurnOnMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCThrowMatch
	private static void CTreantEffectEngine_RPCThrowMatch_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// No arguments on the wire, so the result is a zero-length array.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCThrowMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// No return data.
	/// </summary>
	private static void CTreantEffectEngine_RPCThrowMatch_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCThrowMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCEnemyBecameVisible
	private static void CTreantEffectEngine_RPCEnemyBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Argument-free call: nothing is read and an empty array is produced.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCEnemyBecameInvinsible
	private static void CTreantEffectEngine_RPCEnemyBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Zero arguments; p_bs stays where it was.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Nothing written back.
	/// </summary>
	private static void CTreantEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCFlyWeapon
	private static void CTreantEffectEngine_RPCFlyWeapon_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// No arguments travel for this call, so this returns an empty array.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty return writer.
	/// </summary>
	private static void CTreantEffectEngine_RPCFlyWeapon_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//ToggleHUD
	private static void CTreantEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool from index 0. A boxed non-bool or a null element throws during unboxing, before
		// the stream is touched.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the single bool written above into slot 0.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// No return bits.
	/// </summary>
	private static void CTreantEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//DMHatToggle
	private static void CTreantEffectEngine_DMHatToggle_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, written with the same exact-type unboxing rule as ToggleHUD.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads back the one bool.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_DMHatToggle_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTreantEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCSetProjectorVariabl
	private static void CTreantEffectEngine_RPCSetProjectorVariable_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The GameObject is passed to CStaticSerializer with p_stack instead of p_bs, so this call
		// writes no bits to the bit stream. A null element passes the reference cast as null, and
		// what happens then depends on SerializeGameObject. A non-GameObject element throws
		// InvalidCastException.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Draws its one argument from p_stack only, matching a writer that never wrote to p_bs.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		// The explicit (GameObject) cast means a result of another type throws
		// InvalidCastException here, not later at the receiver. If several objects ever shared one
		// stack, a Stack hands them back last-in, first-out.
		l_arg[0] = (GameObject)CStaticSerializer.DeserializeGameObject(p_stack);
		return l_arg;
	}
	/// <summary>
	/// No return data.
	/// </summary>
	private static void CTreantEffectEngine_RPCSetProjectorVariable_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//ToggleDMProjector
	private static void CTreantEffectEngine_ToggleDMProjector_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool from index 0, with the same unboxing rules as the other toggles.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the single bool back.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_ToggleDMProjector_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTreantEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCSetBackgroundColor
	private static void CTreantEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The Color is written first, passed to SerializeVector4 along with p_bs. Index 0 must
		// hold a boxed Color exactly.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The boxed float at index 1 follows the colour. A boxed double or int here throws
		// InvalidCastException.
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}
	/// <summary>
	/// Rebuilds the colour and then the float, in the order the writer used.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[2];
		// The (Color) cast boxes a Color, so the receiver's unboxing to Color succeeds.
		l_arg[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// This read must stay after the colour read to match the write order.
		l_arg[1] = (System.Single)p_bs.ReadSingle();
		return l_arg;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CTreantEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null, without reading p_bs.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCVanishMesh
	private static void CTreantEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Single bool; index 0 must be a boxed bool.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads that bool into a one-element array.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCReapearMesh
	private static void CTreantEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, with the same layout as RPCVanishMesh for this engine.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Mirrors the single-bool write.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// No return bits.
	/// </summary>
	private static void CTreantEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameVisible
	private static void CTreantEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// No arguments: a zero-length array is returned and nothing is read.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTreantEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCBecameInvinsible
	private static void CTreantEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Returns an empty argument list for an argument-free call.
	/// </summary>
	private static System.Object[] CTreantEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CTreantEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTreantEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCEnemyBecameVisible
	private static void CTrollEffectEngine_RPCEnemyBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// The Troll engine's argument-free call: nothing is read and the result is a zero-length
	/// array.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Empty return writer.
	/// </summary>
	private static void CTrollEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTrollEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCEnemyBecameInvinsible
	private static void CTrollEffectEngine_RPCEnemyBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// No arguments on the wire, so the result is an empty array.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CTrollEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTrollEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCFlyWeapon
	private static void CTrollEffectEngine_RPCFlyWeapon_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Argument-free; p_bs keeps its position.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[0];
		return l_arg;
	}
	/// <summary>
	/// No return data.
	/// </summary>
	private static void CTrollEffectEngine_RPCFlyWeapon_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTrollEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//ToggleHUD
	private static void CTrollEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, with the same layout as the Treant version of this call. A non-bool element
		// throws during unboxing.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the single bool back.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTrollEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTrollEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//DMHatToggle
	private static void CTrollEffectEngine_DMHatToggle_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Writes one boxed bool from index 0.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Mirrors it with one ReadBool.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// No return bits.
	/// </summary>
	private static void CTrollEffectEngine_DMHatToggle_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTrollEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCSetProjectorVariabl
	private static void CTrollEffectEngine_RPCSetProjectorVariable_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Sends the GameObject through p_stack rather than p_bs, so no bits go into the stream for
		// this argument. The reader below must take it from the stack as well.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Takes the one argument from p_stack; p_bs is not read.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		// The (GameObject) cast fails here with InvalidCastException if the value from the stack
		// is some other type. A null result is stored as null.
		l_arg[0] = (GameObject)CStaticSerializer.DeserializeGameObject(p_stack);
		return l_arg;
	}
	/// <summary>
	/// Empty.
	/// </summary>
	private static void CTrollEffectEngine_RPCSetProjectorVariable_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null return.
	/// </summary>
	private static System.Object CTrollEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//ToggleDMProjector
	private static void CTrollEffectEngine_ToggleDMProjector_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, with the same exact-type unboxing as the other toggles.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}
	/// <summary>
	/// Reads the one bool back.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[1];
		l_arg[0] = (System.Boolean)p_bs.ReadBool();
		return l_arg;
	}
	/// <summary>
	/// No return data.
	/// </summary>
	private static void CTrollEffectEngine_ToggleDMProjector_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Always null.
	/// </summary>
	private static System.Object CTrollEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object l_obj = null;
		return l_obj;
	}

	//RPCSetBackgroundColor
	private static void CTrollEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The colour goes first through SerializeVector4. Index 0 must be a boxed Color; a boxed
		// Vector4 fails unboxing.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The float follows the colour and must be a boxed float exactly. A boxed 0.5 double would
		// throw InvalidCastException.
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}
	/// <summary>
	/// Reads the fields in write order, colour then float, giving a two-element array.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] l_arg = new System.Object[2];
		// Stores a boxed Color so the receiving side can unbox it as Color.
		l_arg[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// Must follow the colour read. Swapping the order here alone would split the colour's bits
		// across the wrong values.
		l_arg[1] = (System.Single)p_bs.ReadSingle();
		// The array holds the two arguments in the same positions the sender used.
		return l_arg;
	}
}

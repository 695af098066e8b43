using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// No value comes back from this call, so nothing is written for a return.
	/// </summary>
	private static void CTrollEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Always yields null because the call returns nothing and no bits were written for a return.
	/// Reading from p_bs here would consume bits meant for whatever follows.
	/// </summary>
	private static System.Object CTrollEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// Writes exactly one bit-stream bool. p_obj[0] must be a boxed bool; a null element or any
	/// other boxed type throws when unboxed.
	/// </summary>
	private static void CTrollEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Unboxing needs the exact type: a boxed int 1 throws rather than becoming true.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	/// <summary>
	/// Must read exactly as many values, of the same types and in the same order, as the matching
	/// serializer wrote. Here that is one bool, so the array has length 1.
	/// </summary>
	private static System.Object[] CTrollEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CTrollEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CTrollEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CTrollEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CTrollEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CTrollEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CTrollEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// This call has no arguments, so nothing is written. The reader must also read nothing.
	/// </summary>
	private static void CTrollEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CTrollEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// An empty array, not null, stands for a call with no arguments. Callers can then index or
		// count it uniformly.
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CTrollEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CTrollEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CTrollEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CTrollEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CTrollEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CTrollEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCEnemyBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CValkyrieEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CValkyrieEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCEnemyBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CValkyrieEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CValkyrieEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// No arguments are sent for this call, so the stream gets no bits from it.
	/// </summary>
	private static void CValkyrieEffectEngine_RPCFlyWeapon_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// A zero-length array matches the zero values written.
	/// </summary>
	private static System.Object[] CValkyrieEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CValkyrieEffectEngine_RPCFlyWeapon_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// One bool travels with this call. A missing element in p_obj throws IndexOutOfRangeException
	/// before anything is written.
	/// </summary>
	private static void CValkyrieEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CValkyrieEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CValkyrieEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// Writes one bool taken from the first argument. Any further elements in p_obj are ignored.
	/// </summary>
	private static void CValkyrieEffectEngine_DMHatToggle_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CValkyrieEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CValkyrieEffectEngine_DMHatToggle_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCSetProjectorVariable_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The GameObject goes onto p_stack as NetworkViewIDs rather than into p_bs, so this call's
		// bit stream carries nothing. The matching reader pops from the same stack, so the stack
		// must reach the receiver alongside the stream.
		CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
	}

	private static System.Object[] CValkyrieEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		// Reads from p_stack, not p_bs, to mirror the writer. Any argument added to this call must
		// keep the stack pushes and pops in matching order.
		output[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return output;
	}

	private static void CValkyrieEffectEngine_RPCSetProjectorVariable_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// One bool is the whole payload of this call.
	/// </summary>
	private static void CValkyrieEffectEngine_ToggleDMProjector_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CValkyrieEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CValkyrieEffectEngine_ToggleDMProjector_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The Color is written through the Vector4 path, so r, g, b, a go out as the four
		// components in that order. The float follows it, so the reader must take the colour
		// first.
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
		// Unboxing to System.Single throws if the caller boxed a double or an int. For example,
		// passing 1.0 instead of 1.0f fails here, not on the receiver.
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}

	/// <summary>
	/// Reads must mirror the writer exactly: four Vector4 components, then one single. Swapping the
	/// two reads would shift every bit after the first value.
	/// </summary>
	private static System.Object[] CValkyrieEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[2];
		// Converting back to Color restores r, g, b, a from x, y, z, w. Receivers get a Color, not
		// a Vector4, so the handler's parameter type must stay Color.
		output[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		output[1] = p_bs.ReadSingle();
		return output;
	}

	private static void CValkyrieEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CValkyrieEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CValkyrieEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CValkyrieEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CValkyrieEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CValkyrieEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CValkyrieEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CValkyrieEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CValkyrieEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CValkyrieEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CValkyrieEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_SetPlayerRingInAll_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Only the colour is sent, as four floats. The receiver rebuilds it with
		// DeserializeVector4, so both ends must keep this single-Color layout.
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
	}

	private static System.Object[] CWarriorEffectEngine_SetPlayerRingInAll_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		// The array length of 1 matches the single Color written.
		output[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		return output;
	}

	private static void CWarriorEffectEngine_SetPlayerRingInAll_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_SetPlayerRingInAll_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCTogglePlayerRing_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CWarriorEffectEngine_RPCTogglePlayerRing_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CWarriorEffectEngine_RPCTogglePlayerRing_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCTogglePlayerRing_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// With no arguments, the serializer leaves the stream and stack untouched. The deserializer
	/// must leave them untouched too.
	/// </summary>
	private static void CWarriorEffectEngine_DMDeathRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CWarriorEffectEngine_DMDeathRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CWarriorEffectEngine_DMDeathRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_DMDeathRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_DMHitRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CWarriorEffectEngine_DMHitRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CWarriorEffectEngine_DMHitRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_DMHitRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// One bool. It is cast from object, so a boxed non-bool throws here on the sender.
	/// </summary>
	private static void CWarriorEffectEngine_RPCToogleInvAura_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CWarriorEffectEngine_RPCToogleInvAura_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CWarriorEffectEngine_RPCToogleInvAura_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCToogleInvAura_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CWarriorEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CWarriorEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	/// <summary>
	/// Three colours are written back to back, in argument order 0, 1, 2, twelve floats in all. The
	/// reader relies on this fixed count and order because the stream holds no length or tag.
	/// </summary>
	private static void CWarriorEffectEngine_ApplyColorsRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// p_obj must hold at least three elements, each a boxed Color. A boxed Vector4 fails to
		// unbox as Color even though the two convert into each other.
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[1], p_bs);
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[2], p_bs);
	}

	private static System.Object[] CWarriorEffectEngine_ApplyColorsRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The length of 3 must equal the number of colours the serializer wrote. Reading fewer
		// would leave bits behind for the next reader.
		System.Object[] output = new System.Object[3];
		// Output slots are filled in the same order the inputs were written, so output[i]
		// corresponds to p_obj[i].
		output[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		output[1] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		output[2] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		return output;
	}

	private static void CWarriorEffectEngine_ApplyColorsRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_ApplyColorsRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Same layout as the other background-colour calls: one Color as a Vector4, then a single.
		// The receiving handler sees the colour first and the float second.
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}

	private static System.Object[] CWarriorEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Two slots: a Color and a single, read in the order they were written.
		System.Object[] output = new System.Object[2];
		output[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		output[1] = p_bs.ReadSingle();
		return output;
	}

	private static void CWarriorEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CWarriorEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CWarriorEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	private static System.Object[] CWarriorEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}

	private static void CWarriorEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CWarriorEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CWarriorEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWarriorEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object[] CWarriorEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[0];
		return output;
	}

	private static void CWarriorEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWarriorEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWebEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Colour first, then the single. Reversing these writes without reversing the reads would
		// turn the float into the colour's red channel and shift everything after it.
		CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
		p_bs.WriteSingle((System.Single)p_obj[1]);
	}

	private static System.Object[] CWebEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The reads mirror the writes: one Vector4 as a Color, then one single.
		System.Object[] output = new System.Object[2];
		output[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		output[1] = p_bs.ReadSingle();
		return output;
	}

	private static void CWebEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}

	private static System.Object CWebEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object output = null;
		return output;
	}

	private static void CWebEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// One bool, read back by the matching deserializer below. Values are boxed and unboxed, so
		// p_obj[0] must be an actual bool.
		p_bs.WriteBool((System.Boolean)p_obj[0]);
	}

	/// <summary>
	/// Returns a one-element array holding the boxed bool in the same position as the argument.
	/// </summary>
	private static System.Object[] CWebEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		System.Object[] output = new System.Object[1];
		output[0] = p_bs.ReadBool();
		return output;
	}
}

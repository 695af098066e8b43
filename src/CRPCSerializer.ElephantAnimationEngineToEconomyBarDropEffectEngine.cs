/*
 * Converts the arguments and return values of many component RPCs between boxed object[] form and
 * a CCriticalBitStream plus a stack of NetworkViewID. Each RPC gets up to four static methods,
 * named Class_Method_Kind. Serialization writes the argument slots in index order, and
 * Deserialization reads the same types back in that order into a new object[]. ReturnSerialization
 * and ReturnDeserialization do the same for a result value. A writer and its reader must list
 * identical types in identical order, because each reader simply consumes the next values with no
 * per-field check. GameObjects and DTOs are handed to the NetworkViewID stack, while plain values
 * go into the bit stream; no method keeps any state of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Reads StopRPC's two arguments in wire order: the string first, then a float. The sender must
	/// write them in exactly this order, because nothing here checks which value comes next.
	/// </summary>
	private static object[] CElephantAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The array length equals the number of values read, and slot i holds the i-th value read,
		// so index order and stream order are the same.
		object[] array = new object[2];
		array[0] = CStaticSerializer.DeserializeString(p_bs);
		array[1] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// Writes nothing because StopRPC has no result. The paired reader below reads nothing either,
	/// so both sides leave the stream at the same position.
	/// </summary>
	private static void CElephantAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A void RPC's result is represented as null without touching the stream. Every
		// ReturnDeserialization in this file returns null this way, except ExternalExecute's.
		object result = null;
		return result;
	}

	/// <summary>
	/// Packs PlayRpc's four arguments: a string, an enum sent as Int32, and two floats. Each slot
	/// is unboxed with a direct cast, so a slot holding a different boxed type, such as a double
	/// where a float is expected, throws InvalidCastException.
	/// </summary>
	private static void CElephantAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		// The enum travels as its 32-bit integer value, and the reader casts it back to PlayMode.
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
	}

	private static object[] CElephantAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[4];
		array[0] = CStaticSerializer.DeserializeString(p_bs);
		// Casting the Int32 back to PlayMode makes slot 1 a boxed PlayMode rather than a boxed
		// int, so it can be unboxed as PlayMode. An integer outside the enum's named values is
		// still accepted, since C# enum casts do not validate.
		array[1] = (PlayMode)p_bs.ReadInt32();
		// The two floats come back in write order. For example, a write of (0.5f, 1.0f) yields
		// array[2] = 0.5f and array[3] = 1.0f.
		array[2] = p_bs.ReadSingle();
		array[3] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// PlayRpc returns nothing, so no result bytes are written.
	/// </summary>
	private static void CElephantAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// This matches the empty writer above: no read, and null stands for "no result".
	/// </summary>
	private static object CElephantAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Parameterless RPCs such as RPCEnemyBecameVisible write no argument data. Their reader only
	/// has to agree that zero values were sent.
	/// </summary>
	private static void CElephantEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CElephantEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns a zero-length array rather than null, so the argument list has Length 0 and can
		// be handled like any other list.
		object[] result = new object[0];
		return result;
	}

	private static void CElephantEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Uses the same empty layout as RPCEnemyBecameVisible: no argument data and no result data in
	/// either direction.
	/// </summary>
	private static void CElephantEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CElephantEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CElephantEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// RPCFlyWeapon also carries no arguments or result, so it adds nothing to the stream.
	/// </summary>
	private static void CElephantEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CElephantEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CElephantEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// ToggleHUD sends a single bool. The (bool) unbox throws NullReferenceException if slot 0 is
	/// null, and InvalidCastException if it holds any other type.
	/// </summary>
	private static void CElephantEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// How many bits a bool takes is decided by CCriticalBitStream.WriteBool. The reader must
		// use ReadBool so the sizes match.
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CElephantEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// This one-bool layout is shared by ToggleHUD, DMHatToggle, ToggleDMProjector and every
		// VanishMesh and ReapearMesh RPC in this file.
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CElephantEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// DMHatToggle uses the same single-bool layout as ToggleHUD.
	/// </summary>
	private static void CElephantEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CElephantEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CElephantEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The GameObject is handed to the NetworkViewID stack instead of the bit stream, so this RPC
	/// writes nothing to p_bs.
	/// </summary>
	private static void CElephantEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	private static object[] CElephantEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// Takes the object from p_stack alone, mirroring SerializeGameObject, so p_bs is left at
		// the position it had on entry.
		array[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return array;
	}

	private static void CElephantEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// ToggleDMProjector sends one bool, written and read exactly as in ToggleHUD.
	/// </summary>
	private static void CElephantEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CElephantEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CElephantEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CElephantEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The Color is passed to SerializeVector4 through Unity's implicit Color-to-Vector4
		// conversion, so r, g, b and a become x, y, z and w. The float is written after the
		// vector, and the reader must take the vector first.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CElephantEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[2];
		// The explicit (Color) cast converts the Vector4 back; for example, (1, 0.5, 0, 1) becomes
		// a Color with r 1, g 0.5, b 0 and a 1. Without the cast, slot 0 would hold a boxed
		// Vector4, which cannot be unboxed as Color.
		array[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float is read second, matching its position after the colour on the writing side.
		array[1] = p_bs.ReadSingle();
		return array;
	}

	private static void CElephantEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// RPCVanishMesh carries one bool.
	/// </summary>
	private static void CElephantEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CElephantEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CElephantEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// RPCReapearMesh uses the same one-bool layout as RPCVanishMesh.
	/// </summary>
	private static void CElephantEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CElephantEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CElephantEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// RPCBecameVisible and RPCBecameInvinsible take no arguments and return nothing. Their writers
	/// are empty, and their readers return an empty array or null.
	/// </summary>
	private static void CElephantEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CElephantEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CElephantEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CElephantEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CElephantEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CElephantEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CElephantEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// HippoBubbleEffectEngine's background colour RPC uses the same layout as
	/// ElephantEffectEngine's: the colour as a Vector4, then a float.
	/// </summary>
	private static void CHippoBubbleEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CHippoBubbleEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[2];
		// Converts back to Color so the slot holds a boxed Color, just as in the elephant version.
		array[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array[1] = p_bs.ReadSingle();
		return array;
	}

	private static void CHippoBubbleEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHippoBubbleEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// HippoBubbleEffectEngine's VanishMesh uses the shared one-bool layout.
	/// </summary>
	private static void CHippoBubbleEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CHippoBubbleEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CHippoBubbleEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHippoBubbleEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// HippoBubbleEffectEngine's ReapearMesh also carries one bool.
	/// </summary>
	private static void CHippoBubbleEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CHippoBubbleEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CHippoBubbleEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHippoBubbleEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Neither argument data nor a result is sent for this RPC.
	/// </summary>
	private static void CHippoBubbleEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHippoBubbleEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CHippoBubbleEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHippoBubbleEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Like RPCBecameVisible, this RPC has no arguments and no result.
	/// </summary>
	private static void CHippoBubbleEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHippoBubbleEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CHippoBubbleEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHippoBubbleEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// StunRPC takes no arguments, so its reader returns an empty array.
	/// </summary>
	private static void CAreaStunTool_StunRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CAreaStunTool_StunRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CAreaStunTool_StunRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CAreaStunTool_StunRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CDMActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The argument is cast to CBaseCmd and then to CBaseDTO so it can go through the general
		// DTO serializer. That serializer receives both the bit stream and the stack, so it may
		// write to either.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CDMActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// Casting through object forces a runtime type check. If the decoded DTO is not a
		// CBaseCmd, InvalidCastException is thrown here.
		array[0] = (CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CDMActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// ExternalExecute is the only RPC in this file with a result. It is a bool, written with
		// WriteBool and read back by the method below.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CDMActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads the result bool, which is returned boxed as object.
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CDMActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// RPCMultiplyScale carries one float; for example, 2.0f written comes back as 2.0f.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CDMActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CDMActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDMActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// RPCActivateArea has no arguments and no result.
	/// </summary>
	private static void CDMDragonBossRoom_RPCActivateArea_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CDMDragonBossRoom_RPCActivateArea_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CDMDragonBossRoom_RPCActivateArea_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDMDragonBossRoom_RPCActivateArea_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// HeroesFXRPC likewise carries no data in either direction.
	/// </summary>
	private static void CTrapEffect_HeroesFXRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTrapEffect_HeroesFXRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CTrapEffect_HeroesFXRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTrapEffect_HeroesFXRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CDMSpellCastFeedback_AddToLabelStack_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Uses the same string encoding as PlayRpc's first argument, so DeserializeString in the
		// reader consumes exactly what this writes.
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
	}

	private static object[] CDMSpellCastFeedback_AddToLabelStack_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = CStaticSerializer.DeserializeString(p_bs);
		return array;
	}

	private static void CDMSpellCastFeedback_AddToLabelStack_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDMSpellCastFeedback_AddToLabelStack_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// EconomyBigDropEffectEngine uses the shared colour-then-float layout.
	/// </summary>
	private static void CEconomyBigDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CEconomyBigDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[2];
		// Converts the vector back to Color before boxing it, as in the other background colour
		// readers.
		array[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array[1] = p_bs.ReadSingle();
		return array;
	}

	private static void CEconomyBigDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEconomyBigDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// EconomyBigDropEffectEngine's VanishMesh carries one bool.
	/// </summary>
	private static void CEconomyBigDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CEconomyBigDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CEconomyBigDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEconomyBigDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// EconomyBigDropEffectEngine's ReapearMesh carries one bool.
	/// </summary>
	private static void CEconomyBigDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CEconomyBigDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadBool();
		return array;
	}

	private static void CEconomyBigDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEconomyBigDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// This RPC sends no arguments; its reader returns an empty array.
	/// </summary>
	private static void CEconomyBigDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CEconomyBigDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CEconomyBigDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEconomyBigDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// This RPC sends no arguments and returns no result.
	/// </summary>
	private static void CEconomyBigDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CEconomyBigDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
		return result;
	}

	private static void CEconomyBigDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEconomyBigDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CEconomyBarDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the colour vector and then the float, the same layout as the other
		// RPCSetBackgroundColor writers. A reader for this RPC must call DeserializeVector4 before
		// ReadSingle.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
}

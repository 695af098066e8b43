/*
 * Pairs of serialize and deserialize routines for the arguments and return values of RPCs on the
 * resurrection tower, spawner turret, turret projectile effect and wind trap actors. Each argument
 * writer puts its values on the bit stream in a fixed order, and its partner reads them back in
 * that order into an object array sized to the argument count, so the two must change together.
 * Game object and component references also push network view IDs onto the shared stack through
 * CStaticSerializer. RPCs without a return value write nothing and read back null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static partial class CRPCSerializer {
	/// <summary>
	/// Writes nothing because the partner below reads nothing and returns null; a write here would
	/// leave unread bits in the stream.
	/// </summary>
	private static void CRessurrectionTowerActor_RPCSetForward_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CRessurrectionTowerActor_RPCSetForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	/// <summary>
	/// The command goes through the DTO path: a short type index followed by that type's own
	/// payload, or index 0 alone for a null command.
	/// </summary>
	private static void CRessurrectionTowerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}
	/// <summary>
	/// Returns a one-element array matching the single parameter; slot 0 holds null when the index
	/// read is 0 or unknown.
	/// </summary>
	private static object[] CRessurrectionTowerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = ((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return _ret;
	}
	/// <summary>
	/// ExternalExecute reports a bool, so the returned object is unboxed and written as one bool;
	/// any other type throws an invalid cast.
	/// </summary>
	private static void CRessurrectionTowerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool(((bool)p_obj));
	}
	/// <summary>
	/// Reads that bool back and boxes it as the returned object.
	/// </summary>
	private static object CRessurrectionTowerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = p_bs.ReadBool();
		return ret;
	}
	/// <summary>
	/// The scale factor travels as one single-precision float, e.g. 2.5f is written and read back
	/// as 2.5f.
	/// </summary>
	private static void CRessurrectionTowerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteSingle(((float)p_obj[0]));
	}
	private static object[] CRessurrectionTowerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = p_bs.ReadSingle();
		return _ret;
	}
	private static void CRessurrectionTowerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CRessurrectionTowerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}

	/// <summary>
	/// The target actor is written as its component index, a short or -1 for null, while its game
	/// object's network view ID is pushed onto the stack.
	/// </summary>
	private static void CSpawnerTurret_SetTargetRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeCCriticalComponent(((CActor)p_obj[0]), p_bs, p_stack);
	}
	/// <summary>
	/// Slot 0 is null when the index is -1, the view is not found, the object lacks
	/// CNetworkComponent or the index is out of range.
	/// </summary>
	private static object[] CSpawnerTurret_SetTargetRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = ((CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack));
		return _ret;
	}
	private static void CSpawnerTurret_SetTargetRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurret_SetTargetRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	/// <summary>
	/// The colour goes through Unity's Color to Vector4 conversion, so r, g, b, a are written as
	/// four floats, followed by the float argument.
	/// </summary>
	private static void CSpawnerTurretProjectileEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
		p_bs.WriteSingle(((float)p_obj[1]));
	}
	/// <summary>
	/// Reads the four colour floats before the trailing float, mirroring the write order; swapping
	/// them would mix the values up.
	/// </summary>
	private static object[] CSpawnerTurretProjectileEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[2];
		_ret[0] = ((Color)CStaticSerializer.DeserializeVector4(p_bs));
		_ret[1] = p_bs.ReadSingle();
		return _ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurretProjectileEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	/// <summary>
	/// One bool argument; the reappear RPC below uses the same layout.
	/// </summary>
	private static void CSpawnerTurretProjectileEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool(((bool)p_obj[0]));
	}
	private static object[] CSpawnerTurretProjectileEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = p_bs.ReadBool();
		return _ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurretProjectileEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool(((bool)p_obj[0]));
	}
	private static object[] CSpawnerTurretProjectileEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = p_bs.ReadBool();
		return _ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurretProjectileEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	/// <summary>
	/// No arguments, so nothing is written and the reader returns an empty array rather than null.
	/// </summary>
	private static void CSpawnerTurretProjectileEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	private static object[] CSpawnerTurretProjectileEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[0];
		return _ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurretProjectileEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
	}
	private static object[] CSpawnerTurretProjectileEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[0];
		return _ret;
	}
	private static void CSpawnerTurretProjectileEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CSpawnerTurretProjectileEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}

	/// <summary>
	/// Same layout as the resurrection tower's ExternalExecute: a DTO-encoded command in, a bool
	/// out.
	/// </summary>
	private static void CWindTrapActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}
	private static object[] CWindTrapActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = ((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return _ret;
	}
	private static void CWindTrapActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteBool(((bool)p_obj));
	}
	private static object CWindTrapActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = p_bs.ReadBool();
		return ret;
	}
	/// <summary>
	/// Same single-float layout as the tower's RPCMultiplyScale.
	/// </summary>
	private static void CWindTrapActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		p_bs.WriteSingle(((float)p_obj[0]));
	}
	private static object[] CWindTrapActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] _ret = new object[1];
		_ret[0] = p_bs.ReadSingle();
		return _ret;
	}
	private static void CWindTrapActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		/* RPC has no return */
	}
	private static object CWindTrapActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object ret = null;
		return ret;
	}
}

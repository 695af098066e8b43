/*
 * Converts the arguments and results of remote calls to and from a CCriticalBitStream and a
 * Stack<NetworkViewID>. The methods are grouped by call, and each name combines the owning class
 * and the method. A Serialization method writes the object[] arguments in index order. The
 * matching Deserialization method reads them back in that same order into a new array of fixed
 * length. The Return pair handles the call's result. Plain values such as bool, int, float and
 * string go into the bit stream. GameObject and NetworkViewID values pass only through the stack,
 * while components and DTOs are given both. Both sides of a call must agree on order, count and
 * types, so a change to one side needs the same change on the other. Calls without a result write
 * nothing and read back null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

   public static partial class CRPCSerializer
    {
		//******************************************* Serialization methods *********************************************

		private static object[] CSkillMindFlayerRangedAttack_SetupConsecutive_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Rebuilds the single argument of SetupConsecutive. It takes the argument only from
			// p_stack and never reads p_bs, so the bit stream's position is unchanged for this
			// call.
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// The GameObject is resolved through the NetworkViewID stack rather than the bit
			// stream, which matches how GameObject arguments are written elsewhere in this class.
			lGeneratedParams [0] = CStaticSerializer.DeserializeGameObject (p_stack);
			return lGeneratedParams;
		}
		/// <summary>
		/// SetupConsecutive has no result, so this writes nothing. The ReturnDeserialization below
		/// does not read the stream either and yields null.
		/// </summary>
		private static void CSkillMindFlayerRangedAttack_SetupConsecutive_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSkillMindFlayerRangedAttack_SetupConsecutive_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Null stands for the missing result of a call with no return value. No bytes are
			// consumed, because the matching ReturnSerialization wrote none.
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// Writes the only argument of ShowShieldView as one bool. The unboxing cast needs a boxed
		/// bool: a null argument throws NullReferenceException, and any other boxed type throws
		/// InvalidCastException.
		/// </summary>
		private static void CSkillBlock_ShowShieldView_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			p_bs.WriteBool ((bool)p_obj [0]);
		}
		private static object[] CSkillBlock_ShowShieldView_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// ReadBool mirrors the WriteBool above. The value comes back boxed in the object
			// array, so the receiver sees the same bool the sender passed.
			lGeneratedParams [0] = p_bs.ReadBool ();
			return lGeneratedParams;
		}
		private static void CSkillBlock_ShowShieldView_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSkillBlock_ShowShieldView_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// RPCInitCollider carries two GameObjects, and both go through p_stack with nothing
		/// written to p_bs. Index 0 is handled before index 1 on both sides. Changing that order on
		/// only one side would hand each object to the other parameter.
		/// </summary>
		private static void CSkillCharge_RPCInitCollider_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeGameObject ((GameObject) p_obj [0], p_stack);
			CStaticSerializer.SerializeGameObject ((GameObject) p_obj [1], p_stack);
		}
		private static object[] CSkillCharge_RPCInitCollider_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// The count of 2 must equal the number of values the Serialization method handles. A
			// larger count would leave null slots, and a smaller one would drop an argument.
			int iParametersToRead = 2;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = CStaticSerializer.DeserializeGameObject (p_stack);
			lGeneratedParams [1] = CStaticSerializer.DeserializeGameObject (p_stack);
			return lGeneratedParams;
		}
		private static void CSkillCharge_RPCInitCollider_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSkillCharge_RPCInitCollider_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// Writes the string first and then the int. The int cast unboxes, so the caller must pass
		/// a boxed int exactly. A boxed long or short, for example, throws InvalidCastException
		/// before the int is written.
		/// </summary>
		private static void CBaseVehicle_SetFactionAndLayerRPC_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeString ((string) p_obj [0], p_bs);
			p_bs.WriteInt32 ((int)p_obj [1]);
		}
		private static object[] CBaseVehicle_SetFactionAndLayerRPC_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 2;
			object[] lGeneratedParams = new object[iParametersToRead];
			// The bit stream is read in sequence, so the string must be read before the int.
			// Reading the int first would interpret the string's bytes as the number and shift
			// every later read.
			lGeneratedParams [0] = CStaticSerializer.DeserializeString (p_bs);
			lGeneratedParams [1] = p_bs.ReadInt32 ();
			return lGeneratedParams;
		}
		private static void CBaseVehicle_SetFactionAndLayerRPC_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CBaseVehicle_SetFactionAndLayerRPC_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// DisableColliders takes no arguments, so nothing goes into either the stream or the
		/// stack.
		/// </summary>
		private static void CBaseVehicle_DisableColliders_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object[] CBaseVehicle_DisableColliders_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Returns an empty array rather than null, so the receiving side gets a valid argument
			// list of length zero.
			int iParametersToRead = 0;
			object[] lGeneratedParams = new object[iParametersToRead];
			return lGeneratedParams;
		}
		private static void CBaseVehicle_DisableColliders_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CBaseVehicle_DisableColliders_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CBaseVehicle_RPC_ParentDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// The cast to CDriver comes before the widening cast to CCriticalComponent. An
			// argument of another type throws InvalidCastException before anything is written. A
			// null argument passes both casts and reaches SerializeCCriticalComponent unchanged.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CBaseVehicle_RPC_ParentDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Narrows the component read back to CDriver. If the stream yields a component of
			// another type, this cast throws InvalidCastException instead of passing a wrong
			// object on to the call.
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CBaseVehicle_RPC_ParentDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CBaseVehicle_RPC_ParentDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// ReleaseDriver uses exactly the same payload layout as ParentDriver, a single CDriver, so
		/// the payload alone does not tell the two calls apart.
		/// </summary>
		private static void CBaseVehicle_RPC_ReleaseDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CBaseVehicle_RPC_ReleaseDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// The read uses both p_bs and p_stack, in the same way SerializeCCriticalComponent was
			// given both when writing.
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CBaseVehicle_RPC_ReleaseDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CBaseVehicle_RPC_ReleaseDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// The CCupVehicle copy of SetFactionAndLayerRPC has the same string-then-int layout as the
		/// CBaseVehicle version. Each class has its own method group, so a change to one leaves the
		/// others as they are.
		/// </summary>
		private static void CCupVehicle_SetFactionAndLayerRPC_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeString ((string) p_obj [0], p_bs);
			p_bs.WriteInt32 ((int)p_obj [1]);
		}
		private static object[] CCupVehicle_SetFactionAndLayerRPC_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 2;
			object[] lGeneratedParams = new object[iParametersToRead];
			// The string is read before the int, matching the write order in the method above.
			lGeneratedParams [0] = CStaticSerializer.DeserializeString (p_bs);
			lGeneratedParams [1] = p_bs.ReadInt32 ();
			return lGeneratedParams;
		}
		private static void CCupVehicle_SetFactionAndLayerRPC_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CCupVehicle_SetFactionAndLayerRPC_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// No arguments to write for CCupVehicle's DisableColliders. The Deserialization method
		/// below returns an empty array.
		/// </summary>
		private static void CCupVehicle_DisableColliders_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object[] CCupVehicle_DisableColliders_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 0;
			object[] lGeneratedParams = new object[iParametersToRead];
			return lGeneratedParams;
		}
		private static void CCupVehicle_DisableColliders_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CCupVehicle_DisableColliders_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CCupVehicle_RPC_ParentDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Writes one CDriver as a CCriticalComponent. The same cast rules apply here as for
			// the CBaseVehicle version.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CCupVehicle_RPC_ParentDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CCupVehicle_RPC_ParentDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CCupVehicle_RPC_ParentDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CCupVehicle_RPC_ReleaseDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Same one-driver layout as ParentDriver for this vehicle class.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CCupVehicle_RPC_ReleaseDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CCupVehicle_RPC_ReleaseDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CCupVehicle_RPC_ReleaseDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CDinoVehicle_SetFactionAndLayerRPC_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// CDinoVehicle repeats the string-then-int layout. An int argument that is not boxed
			// as Int32 throws while unboxing.
			CStaticSerializer.SerializeString ((string) p_obj [0], p_bs);
			p_bs.WriteInt32 ((int)p_obj [1]);
		}
		private static object[] CDinoVehicle_SetFactionAndLayerRPC_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 2;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = CStaticSerializer.DeserializeString (p_bs);
			lGeneratedParams [1] = p_bs.ReadInt32 ();
			return lGeneratedParams;
		}
		private static void CDinoVehicle_SetFactionAndLayerRPC_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CDinoVehicle_SetFactionAndLayerRPC_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CDinoVehicle_DisableColliders_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object[] CDinoVehicle_DisableColliders_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// With zero parameters, nothing is read from the stream or the stack.
			int iParametersToRead = 0;
			object[] lGeneratedParams = new object[iParametersToRead];
			return lGeneratedParams;
		}
		private static void CDinoVehicle_DisableColliders_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CDinoVehicle_DisableColliders_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CDinoVehicle_RPC_ParentDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Writes the driver for CDinoVehicle's ParentDriver, using the same casts as the other
			// vehicle classes.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CDinoVehicle_RPC_ParentDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CDinoVehicle_RPC_ParentDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CDinoVehicle_RPC_ParentDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CDinoVehicle_RPC_ReleaseDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CDinoVehicle_RPC_ReleaseDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Casts the component read back to CDriver. A component of another type throws
			// InvalidCastException.
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CDinoVehicle_RPC_ReleaseDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CDinoVehicle_RPC_ReleaseDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// CSheepTurretVehicle's DisableColliders carries no data in either direction.
		/// </summary>
		private static void CSheepTurretVehicle_DisableColliders_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object[] CSheepTurretVehicle_DisableColliders_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 0;
			object[] lGeneratedParams = new object[iParametersToRead];
			return lGeneratedParams;
		}
		private static void CSheepTurretVehicle_DisableColliders_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSheepTurretVehicle_DisableColliders_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CSheepTurretVehicle_RPC_ParentDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Writes one driver component for the sheep turret's ParentDriver.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CSheepTurretVehicle_RPC_ParentDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CSheepTurretVehicle_RPC_ParentDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSheepTurretVehicle_RPC_ParentDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CSheepTurretVehicle_RPC_ReleaseDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Same single-CDriver payload as ParentDriver, written through both the bit stream and
			// the stack.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CSheepTurretVehicle_RPC_ReleaseDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CSheepTurretVehicle_RPC_ReleaseDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSheepTurretVehicle_RPC_ReleaseDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// CVehicle's DisableColliders also writes nothing, and its Deserialization returns an
		/// empty array.
		/// </summary>
		private static void CVehicle_DisableColliders_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object[] CVehicle_DisableColliders_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 0;
			object[] lGeneratedParams = new object[iParametersToRead];
			return lGeneratedParams;
		}
		private static void CVehicle_DisableColliders_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CVehicle_DisableColliders_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CVehicle_RPC_ParentDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Writes the driver for CVehicle's ParentDriver as a CCriticalComponent.
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CVehicle_RPC_ParentDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CVehicle_RPC_ParentDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CVehicle_RPC_ParentDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CVehicle_RPC_ReleaseDriver_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			CStaticSerializer.SerializeCCriticalComponent ((CCriticalComponent) (CDriver) p_obj [0], p_bs, p_stack);
		}
		private static object[] CVehicle_RPC_ReleaseDriver_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Casts back to CDriver, mirroring the cast made before serialization.
			lGeneratedParams [0] = (CDriver)CStaticSerializer.DeserializeCCriticalComponent (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CVehicle_RPC_ReleaseDriver_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CVehicle_RPC_ReleaseDriver_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CBGMDirector2_RPC_BeginCue_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// RPC_BeginCue sends one string through CStaticSerializer into the bit stream and uses
			// the stack for nothing.
			CStaticSerializer.SerializeString ((string) p_obj [0], p_bs);
		}
		private static object[] CBGMDirector2_RPC_BeginCue_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Reads the single string in the position where the Serialization method wrote it.
			lGeneratedParams [0] = CStaticSerializer.DeserializeString (p_bs);
			return lGeneratedParams;
		}
		private static void CBGMDirector2_RPC_BeginCue_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CBGMDirector2_RPC_BeginCue_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		/// <summary>
		/// RegisterSyncedTransform splits its two arguments across two channels. The int goes into
		/// p_bs, and the NetworkViewID is given only to p_stack.
		/// </summary>
		private static void CMobSynchronizer_Remote_RegisterSyncedTransform_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			p_bs.WriteInt32 ((int)p_obj [0]);
			// The NetworkViewID cast unboxes, so argument 1 must be a boxed NetworkViewID. A null
			// argument or a value of another type throws before the call is written.
			CStaticSerializer.SerializeNetworkViewID ((NetworkViewID) p_obj [1], p_stack);
		}
		private static object[] CMobSynchronizer_Remote_RegisterSyncedTransform_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 2;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Each value is read from the channel it was written to, the int from p_bs and the ID
			// from p_stack.
			lGeneratedParams [0] = p_bs.ReadInt32 ();
			lGeneratedParams [1] = CStaticSerializer.DeserializeNetworkViewID (p_stack);
			return lGeneratedParams;
		}
		private static void CMobSynchronizer_Remote_RegisterSyncedTransform_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CMobSynchronizer_Remote_RegisterSyncedTransform_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CMobSynchronizer_Remote_RemoveSyncedTransform_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// RemoveSyncedTransform writes only the int, so p_stack is not touched for this call.
			p_bs.WriteInt32 ((int)p_obj [0]);
		}
		private static object[] CMobSynchronizer_Remote_RemoveSyncedTransform_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = p_bs.ReadInt32 ();
			return lGeneratedParams;
		}
		private static void CMobSynchronizer_Remote_RemoveSyncedTransform_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CMobSynchronizer_Remote_RemoveSyncedTransform_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CNetwork__BufferedDestroy_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// BufferedDestroy sends the GameObject through p_stack alone. No bytes are written to
			// p_bs for it.
			CStaticSerializer.SerializeGameObject ((GameObject) p_obj [0], p_stack);
		}
		private static object[] CNetwork__BufferedDestroy_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = CStaticSerializer.DeserializeGameObject (p_stack);
			return lGeneratedParams;
		}
		private static void CNetwork__BufferedDestroy_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CNetwork__BufferedDestroy_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CSteam_RPCBroadcastLobbyID_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// RPCBroadcastLobbyID carries one string in the bit stream.
			CStaticSerializer.SerializeString ((string) p_obj [0], p_bs);
		}
		private static object[] CSteam_RPCBroadcastLobbyID_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = CStaticSerializer.DeserializeString (p_bs);
			return lGeneratedParams;
		}
		private static void CSteam_RPCBroadcastLobbyID_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CSteam_RPCBroadcastLobbyID_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CPanel_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// The command argument is cast to CBaseCmd and then widened to CBaseDTO. An argument
			// that is not a CBaseCmd throws InvalidCastException. SerializeCBaseDTO receives both
			// p_bs and p_stack.
			CStaticSerializer.SerializeCBaseDTO ((CBaseDTO)(CBaseCmd) p_obj [0], p_bs, p_stack);
		}
		private static object[] CPanel_ExternalExecute_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// Narrows the DTO read back to CBaseCmd. A DTO of another type makes this cast throw.
			lGeneratedParams [0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CPanel_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// ExternalExecute returns a value, so its result is written as one bool. The result
			// must be boxed as a bool: a null result throws NullReferenceException while unboxing.
			p_bs.WriteBool ((bool) p_obj);
		}
		private static object CPanel_ExternalExecute_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Reads the bool that the Return Serialization method wrote and returns it boxed.
			// Unlike the calls that return nothing, this consumes stream data.
			object lGeneratedReturnParams = p_bs.ReadBool ();
			return lGeneratedReturnParams;
		}
		private static void CPanel_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// The scale factor is unboxed as float before WriteSingle. Passing a boxed double,
			// such as 2.0 instead of 2.0f, throws InvalidCastException.
			p_bs.WriteSingle ((float)p_obj [0]);
		}
		private static object[] CPanel_RPCMultiplyScale_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			// ReadSingle reads back the float written by WriteSingle in the method above.
			lGeneratedParams [0] = p_bs.ReadSingle ();
			return lGeneratedParams;
		}
		private static void CPanel_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
		}
		private static object CPanel_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			object lGeneratedReturnParams = null;
			return lGeneratedReturnParams;
		}
		private static void CTooltip_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// CTooltip's ExternalExecute uses the same layout as CPanel's, a CBaseCmd serialized
			// as a CBaseDTO through both the bit stream and the stack.
			CStaticSerializer.SerializeCBaseDTO ((CBaseDTO)(CBaseCmd) p_obj [0], p_bs, p_stack);
		}
		private static object[] CTooltip_ExternalExecute_Deserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			int iParametersToRead = 1;
			object[] lGeneratedParams = new object[iParametersToRead];
			lGeneratedParams [0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO (p_bs, p_stack);
			return lGeneratedParams;
		}
		private static void CTooltip_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Writes the bool result of the tooltip command. The ReturnDeserialization below must
			// read exactly one bool to stay aligned with this write.
			p_bs.WriteBool ((bool) p_obj);
		}
		private static object CTooltip_ExternalExecute_ReturnDeserialization(CCriticalBitStream  p_bs, Stack<NetworkViewID> p_stack)
		{
			// Mirrors the bool written above, so the caller receives the command's result as a
			// boxed bool.
			object lGeneratedReturnParams = p_bs.ReadBool ();
			return lGeneratedReturnParams;
		}
    }

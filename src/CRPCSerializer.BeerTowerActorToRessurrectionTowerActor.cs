/*
 * Converts the arguments and return values of networked RPC calls for several tower, trap-effect
 * and animation components to and from a CCriticalBitStream. Each RPC gets its own group of static
 * methods. An argument writer takes the call's object[] and writes each slot in index order, and
 * an argument reader rebuilds an object[] of the same length by reading the same types in the same
 * order. Most RPCs also have a return-value writer and reader. Plain values go into the bit
 * stream, while GameObject references are handed only the Stack<NetworkViewID> that every method
 * receives. The writer and reader of one RPC must stay in step, because reordering or retyping a
 * slot on one side shifts every later read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Writes the single scale factor as a single-precision float, which the next method reads
	/// back. The cast unboxes p_obj[0], so the caller must box an actual float: a boxed int such as
	/// 2 or a double such as 2.0 throws InvalidCastException, while 2f works.
	/// </summary>
	static void CBeerTowerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteSingle((float)p_obj[0]);}
	static object[] CBeerTowerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// The array length matches the one slot the writer took, so index 0 here holds the same
		// argument as p_obj[0] on the sending side.
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadSingle();
		return retValue;
	}
	
	/// <summary>
	/// RPCMultiplyScale yields no result, so no return bytes are written, and the matching reader
	/// below consumes none.
	/// </summary>
	static void  CBeerTowerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Reads nothing and yields null, mirroring the empty writer above. If that writer ever emits
	/// bytes, this reader must consume the same bytes.
	/// </summary>
	static object CBeerTowerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// The target GameObject is passed only the NetworkViewID stack and not the bit stream, so it
	/// travels separately from the Vector3 that follows in the stream.
	/// </summary>
	static void CBeholderTowerActor_RPCSetForward_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	// The forward direction goes into the stream after the GameObject has been handed to the
	// stack, which matches the read order in the deserializer below.
	CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);}
	/// <summary>
	/// Rebuilds both arguments in the writer's order: the GameObject from the stack, then the
	/// Vector3 from the stream. Slots 0 and 1 must hold the same arguments the writer took from
	/// p_obj[0] and p_obj[1].
	/// </summary>
	static object[] CBeholderTowerActor_RPCSetForward_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		retValue[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		retValue[1] = CStaticSerializer.DeserializeVector3(p_bs);
		return retValue;
	}
	
	static void  CBeholderTowerActor_RPCSetForward_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CBeholderTowerActor_RPCSetForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// The command argument is cast to CBaseCmd and written through the generic DTO serializer.
	/// That serializer is given both the stream and the stack, unlike the plain-value writes
	/// elsewhere in this class.
	/// </summary>
	static void CBeholderTowerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);}
	static object[] CBeholderTowerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		// DeserializeCBaseDTO returns a base DTO, and the cast to CBaseCmd throws
		// InvalidCastException if the decoded object is not a command. A null passes through the
		// cast unchanged.
		retValue[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return retValue;
	}
	
	/// <summary>
	/// Unlike the void RPCs here, ExternalExecute sends back a result, written as one bool. The
	/// unboxing cast needs a real boxed bool, so a null result throws NullReferenceException rather
	/// than being written as false.
	/// </summary>
	static void  CBeholderTowerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){ p_bs.WriteBool((bool)p_obj); }
	static object CBeholderTowerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads the bool back and returns it boxed, so the receiver gets an object holding true or
		// false and must unbox it to bool.
		object retValue = p_bs.ReadBool();
		return retValue;
	}
	
	/// <summary>
	/// Uses the same one-float layout as CBeerTowerActor_RPCMultiplyScale. The two are independent
	/// methods, so changing the payload of one leaves the other untouched.
	/// </summary>
	static void CBeholderTowerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteSingle((float)p_obj[0]);}
	static object[] CBeholderTowerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadSingle();
		return retValue;
	}
	
	/// <summary>
	/// No result for this RPC, so nothing is written; the reader below returns null without
	/// touching the stream.
	/// </summary>
	static void  CBeholderTowerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CBeholderTowerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// The argument is first unboxed as Color and then converted with Unity's implicit
	/// Color-to-Vector4 conversion, which maps r, g, b, a to x, y, z, w. For example, Color(1, 0.5,
	/// 0, 1) is written as Vector4(1, 0.5, 0, 1). Unboxing straight to Vector4 would throw
	/// InvalidCastException, which is why both casts are needed.
	/// </summary>
	static void CCurseTrapEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	// The float second argument follows the four color components in the stream, so the reader
	// must take the Vector4 first.
	p_bs.WriteSingle((float)p_obj[1]);}
	static object[] CCurseTrapEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// The Vector4 read back is converted to Color with the reverse mapping, so x, y, z, w
		// become r, g, b, a. The example above arrives again as Color(1, 0.5, 0, 1).
		retValue[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// Read only after all four color components, matching the writer's order.
		retValue[1] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CCurseTrapEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// RPCSetBackgroundColor has no result, so this reader consumes nothing and returns null.
	/// </summary>
	static object CCurseTrapEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// One bool is the whole payload, and the reader below returns it boxed in slot 0.
	/// </summary>
	static void CCurseTrapEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CCurseTrapEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CCurseTrapEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CCurseTrapEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same one-bool layout as RPCVanishMesh of this component. Only the method name
	/// distinguishes the two here.
	/// </summary>
	static void CCurseTrapEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CCurseTrapEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CCurseTrapEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CCurseTrapEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// RPCBecameVisible takes no arguments, so nothing is written to the stream or the stack.
	/// </summary>
	static void CCurseTrapEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CCurseTrapEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// Returns an empty array rather than null, so the result is still an argument list, just
		// with zero entries.
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CCurseTrapEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CCurseTrapEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// This is a no-argument RPC like RPCBecameVisible, and its reader below likewise returns a
	/// zero-length array rather than null.
	/// </summary>
	static void CCurseTrapEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CCurseTrapEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CCurseTrapEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CCurseTrapEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same CBaseCmd layout as the beholder tower's ExternalExecute: one DTO goes in and
	/// one bool comes back.
	/// </summary>
	static void CFireCircleActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);}
	static object[] CFireCircleActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		// As with the beholder tower, a decoded object that is not a CBaseCmd throws at this cast.
		retValue[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return retValue;
	}
	
	/// <summary>
	/// The bool result is unboxed directly, so the value handed in must be a boxed bool and not
	/// null.
	/// </summary>
	static void  CFireCircleActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){ p_bs.WriteBool((bool)p_obj); }
	static object CFireCircleActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = p_bs.ReadBool();
		return retValue;
	}
	
	/// <summary>
	/// This is the third copy of the one-float scale layout; the same rule applies that the boxed
	/// argument must be a float.
	/// </summary>
	static void CFireCircleActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteSingle((float)p_obj[0]);}
	static object[] CFireCircleActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CFireCircleActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same Color-as-Vector4-plus-float layout as
	/// CCurseTrapEffectEngine_RPCSetBackgroundColor, including the double cast that first unboxes
	/// to Color.
	/// </summary>
	static void CFireCircleEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	p_bs.WriteSingle((float)p_obj[1]);}
	static object[] CFireCircleEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// Converts back from Vector4 to Color in the same component order as the curse trap
		// reader.
		retValue[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		retValue[1] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CFireCircleEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// One boxed bool is written, and it must be a real bool for the unboxing cast to succeed.
	/// </summary>
	static void CFireCircleEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CFireCircleEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CFireCircleEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Same one-bool layout as this component's RPCVanishMesh.
	/// </summary>
	static void CFireCircleEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CFireCircleEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CFireCircleEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// No arguments, so nothing is written to the stream or the stack.
	/// </summary>
	static void CFireCircleEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CFireCircleEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// The zero-length array keeps the result non-null for a call with no arguments.
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CFireCircleEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Another no-argument RPC; its reader returns an empty array.
	/// </summary>
	static void CFireCircleEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CFireCircleEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CFireCircleEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CFireCircleEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same color-plus-float layout as the other effect engines: four components from the
	/// Color, then one float.
	/// </summary>
	static void CIceTrapEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	p_bs.WriteSingle((float)p_obj[1]);}
	static object[] CIceTrapEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// The Vector4 is turned back into a Color before the float is read, preserving the
		// writer's order.
		retValue[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		retValue[1] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CIceTrapEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CIceTrapEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// One bool payload, read back into slot 0 below.
	/// </summary>
	static void CIceTrapEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CIceTrapEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CIceTrapEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CIceTrapEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Same one-bool layout as this component's RPCVanishMesh.
	/// </summary>
	static void CIceTrapEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CIceTrapEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CIceTrapEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CIceTrapEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// No arguments, so the stream and the stack are both left untouched.
	/// </summary>
	static void CIceTrapEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CIceTrapEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CIceTrapEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CIceTrapEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Another no-argument RPC whose reader returns an empty array.
	/// </summary>
	static void CIceTrapEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CIceTrapEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CIceTrapEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CIceTrapEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same color-plus-float layout as the trap engines above. A Color boxed in p_obj[0]
	/// is required, because a boxed Vector4 would fail the first cast.
	/// </summary>
	static void CMonsterTeleportTrapEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	p_bs.WriteSingle((float)p_obj[1]);}
	static object[] CMonsterTeleportTrapEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// Reads four components as a Vector4 and converts them to Color before taking the trailing
		// float.
		retValue[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		retValue[1] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CMonsterTeleportTrapEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CMonsterTeleportTrapEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// One bool payload, which must be a real boxed bool.
	/// </summary>
	static void CMonsterTeleportTrapEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CMonsterTeleportTrapEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CMonsterTeleportTrapEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CMonsterTeleportTrapEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Same one-bool layout as this component's RPCVanishMesh.
	/// </summary>
	static void CMonsterTeleportTrapEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {p_bs.WriteBool((bool)p_obj[0]);}
	static object[] CMonsterTeleportTrapEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[1];		
		retValue[0] = p_bs.ReadBool();
		return retValue;
	}
	
	static void  CMonsterTeleportTrapEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CMonsterTeleportTrapEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// No arguments, so nothing is sent.
	/// </summary>
	static void CMonsterTeleportTrapEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CMonsterTeleportTrapEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CMonsterTeleportTrapEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CMonsterTeleportTrapEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Another no-argument RPC; the reader returns a zero-length array rather than null.
	/// </summary>
	static void CMonsterTeleportTrapEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {}
	static object[] CMonsterTeleportTrapEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[0];		
		return retValue;
	}
	
	static void  CMonsterTeleportTrapEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CMonsterTeleportTrapEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// StopRPC sends a string followed by a float. The string goes through CStaticSerializer
	/// instead of a direct stream call, and the float is read back only after DeserializeString has
	/// consumed whatever SerializeString wrote.
	/// </summary>
	static void CPolySheepAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
	p_bs.WriteSingle((float)p_obj[1]);}
	static object[] CPolySheepAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// The string must be read first, because the float sits after it in the stream.
		retValue[0] = CStaticSerializer.DeserializeString(p_bs);
		retValue[1] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CPolySheepAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	static object CPolySheepAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// PlayRpc packs four arguments in order: a string, a 32-bit integer, a float and another
	/// float. Slot 1 is written as a plain integer and rebuilt as PlayMode by the reader, so the
	/// enum travels as its integer value.
	/// </summary>
	static void CPolySheepAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
	p_bs.WriteInt32((int)p_obj[1]);
	p_bs.WriteSingle((float)p_obj[2]);
	p_bs.WriteSingle((float)p_obj[3]);}
	static object[] CPolySheepAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// The array holds four slots, matching the four values the writer took from p_obj[0]
		// through p_obj[3].
		object[] retValue = new object[4];		
		retValue[0] = CStaticSerializer.DeserializeString(p_bs);
		// The integer is cast back to PlayMode without any range check, so any integer received
		// becomes a PlayMode value even if no named member has it.
		retValue[1] = (PlayMode)p_bs.ReadInt32();
		// The two floats are read in the order they were written, slot 2 before slot 3. Swapping
		// them on only one side would silently exchange the values, since both have the same type
		// and no read would fail.
		retValue[2] = p_bs.ReadSingle();
		retValue[3] = p_bs.ReadSingle();
		return retValue;
	}
	
	static void  CPolySheepAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// PlayRpc has no result, so nothing is read and null is returned.
	/// </summary>
	static object CPolySheepAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object retValue = null;
		return retValue;
	}
	
	/// <summary>
	/// Uses the same layout as the beholder tower's RPCSetForward: the GameObject goes to the
	/// NetworkViewID stack and the Vector3 goes to the stream.
	/// </summary>
	static void CRessurrectionTowerActor_RPCSetForward_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);}
	static object[] CRessurrectionTowerActor_RPCSetForward_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		object[] retValue = new object[2];		
		// The GameObject comes from the stack and the direction from the stream, in the writer's
		// order. Slots 0 and 1 line up with p_obj[0] and p_obj[1].
		retValue[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		retValue[1] = CStaticSerializer.DeserializeVector3(p_bs);
		return retValue;
	}	
}

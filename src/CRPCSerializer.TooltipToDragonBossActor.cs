/*
 * Converts the arguments and return values of networked RPCs to and from a CCriticalBitStream,
 * with one group of static methods per RPC: argument Serialization and Deserialization, then
 * ReturnSerialization and ReturnDeserialization for the result. Floats, bools, vectors and colors
 * go into the bit stream. GameObject and Transform references go through the shared
 * Stack<NetworkViewID> via CStaticSerializer instead. These methods write no field tags or counts,
 * so each Deserialization must read exactly what its Serialization partner wrote, in the same
 * order and with the same types. Only the ExternalExecute pair carries a return value; every other
 * return pair writes nothing and yields null.
 */
using UnityEngine;
using System.Collections.Generic;


public static partial class CRPCSerializer
{
	#region CTooltip
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CTooltip_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The argument must be a boxed float. Unboxing with (float) throws InvalidCastException
		// for a boxed double or int, so passing 2 instead of 2f fails here before anything is
		// written.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// Reads back the single value written by the method above and boxes it into slot 0, so the
	/// array length of 1 matches the one argument that was sent.
	/// </summary>
	private static object[] CTooltip_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		_obj[0] = p_bs.ReadSingle();
		return _obj;
	}
	
	/// <summary>
	/// No return value travels for this RPC, so nothing is written. The matching reader below
	/// consumes nothing from the stream.
	/// </summary>
	private static void CTooltip_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null without reading, which leaves the stream position unchanged for whatever is
	/// read next.
	/// </summary>
	private static object CTooltip_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CBasicDeath
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CBasicDeath_DestroyAllCollidersRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// An RPC with no arguments still needs a deserializer. It returns a zero-length array rather
	/// than null, standing for an empty argument list, and reads nothing from either channel.
	/// </summary>
	private static object[] CBasicDeath_DestroyAllCollidersRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CBasicDeath_DestroyAllCollidersRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null here means no result, matching the empty return serializer above.
	/// </summary>
	private static object CBasicDeath_DestroyAllCollidersRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion	
	#region CScaleInterpolate
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CScaleInterpolate_RPCSetScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The Vector3 is handed to CStaticSerializer rather than written component by component
		// here, so the reader must use the matching DeserializeVector3 to consume the same layout.
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CScaleInterpolate_RPCSetScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeVector3(p_bs);

		return _obj;
	}
	
	private static void CScaleInterpolate_RPCSetScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// No return value is sent for RPCSetScale, so this reads nothing and yields null.
	/// </summary>
	private static object CScaleInterpolate_RPCSetScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CSetterComponent
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CSetParentComponent_RPCSetParentAndZeroPositionRotation_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// SerializeGameObject is given only the stack, not the bit stream, so this RPC adds
		// nothing to p_bs. The reference travels on the shared NetworkViewID stack.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// The deserializer is given the same stream and stack as every other reader, but this one
	/// touches only the stack.
	/// </summary>
	private static object[] CSetParentComponent_RPCSetParentAndZeroPositionRotation_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[1];
		// Reads the reference back from the same stack, matching the single SerializeGameObject
		// call on the sending side; the bit stream is left untouched.
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentAndZeroPositionRotation_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSetParentComponent_RPCSetParentAndZeroPositionRotation_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentAndForward_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// For this RPC the bit stream holds only the Vector3 from slot 1, while the GameObject in
		// slot 0 goes to the stack. The two channels are separate, so each reader only has to keep
		// the order within its own channel.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
	}
	
	private static object[] CSetParentComponent_RPCSetParentAndForward_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[2];
		// Slot 0 comes from the stack and slot 1 from the stream, rebuilding the two-slot layout
		// the sender used: [GameObject, Vector3].
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		_obj[1] = CStaticSerializer.DeserializeVector3(p_bs);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentAndForward_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// RPCSetParentAndForward sends no result back, so null is returned without reading.
	/// </summary>
	private static object CSetParentComponent_RPCSetParentAndForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentAndForwardAndZeroPosition_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Same layout as RPCSetParentAndForward: one reference on the stack and one Vector3 in the
		// stream. The serializer code is identical; only the RPC name differs.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);

	}
	
	private static object[] CSetParentComponent_RPCSetParentAndForwardAndZeroPosition_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[2];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		_obj[1] = CStaticSerializer.DeserializeVector3(p_bs);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentAndForwardAndZeroPosition_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSetParentComponent_RPCSetParentAndForwardAndZeroPosition_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}

	private static void CSetParentComponent_RPCSetParentProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Same layout as RPCSetParent: one GameObject reference on the stack and nothing in the
		// bit stream.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	private static object[] CSetParentComponent_RPCSetParentProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParentProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSetParentComponent_RPCSetParentProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	private static object[] CSetParentComponent_RPCSetParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSetParentComponent_RPCSetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetForward_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Only a Vector3 is sent, so unlike the other CSetParentComponent RPCs this one uses the
		// bit stream alone and never touches p_stack.
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CSetParentComponent_RPCSetForward_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		object[] _obj = new object[1];
		// Reads the Vector3 that the serializer above wrote; the stack is not consulted.
		_obj[0] = CStaticSerializer.DeserializeVector3(p_bs);
		return _obj;
	}
	
	private static void CSetParentComponent_RPCSetForward_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSetParentComponent_RPCSetForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CTargetScaleInterpolate
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CTargetScaleInterpolate_RPC_SetTargets_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The arguments arrive as Transforms, but only GameObjects are serialized, so each is
		// reduced to its gameObject. A null in either slot throws at the .gameObject access.
		CStaticSerializer.SerializeGameObject(((Transform)p_obj[0]).gameObject, p_stack);
		// Both targets go through the same stack, so the order of these two calls must match the
		// order of the two reads in the deserializer, or the targets would swap.
		CStaticSerializer.SerializeGameObject(((Transform)p_obj[1]).gameObject, p_stack);
	}
	
	private static object[] CTargetScaleInterpolate_RPC_SetTargets_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{	
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		// NETWORK-VARIABLES FIRST, WITHOUT WRITING TO BITSTREAM
		// RECREATE THE OBJECT FROM NETWORK VIEW
		object[] _obj = new object[2];
		// Calling .transform turns each GameObject back into the Transform type the sender passed,
		// so the argument types match on both sides.
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
		_obj[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
		return _obj;
	}
	
	private static void CTargetScaleInterpolate_RPC_SetTargets_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTargetScaleInterpolate_RPC_SetTargets_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CVoiceDirector
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CVoiceDirector_RemoteAddEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A CVoiceEvent is written through the generic DTO path. That path is given both the
		// stream and the stack, so its data may use either channel.
		CStaticSerializer.SerializeCBaseDTO((CVoiceEvent)p_obj[0], p_bs, p_stack);
	}
	
	private static object[] CVoiceDirector_RemoteAddEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// The cast back to CVoiceEvent throws InvalidCastException if the decoded object is a
		// different CBaseDTO type; a null result passes through the cast as null.
		_obj[0] = (CVoiceEvent)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return _obj;
	}
	
	private static void CVoiceDirector_RemoteAddEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CVoiceDirector_RemoteAddEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CCameraFollow
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CCameraFollow_ChangeMinMaxDistanceRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Three floats are written in slot order 0, 1, 2 with nothing between them, so the reader
		// must take them back in the same order. Swapping two writes would silently swap values:
		// sending (2f, 10f, 5f) would then arrive as (10f, 2f, 5f).
		p_bs.WriteSingle((float)p_obj[0]);
		p_bs.WriteSingle((float)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
	}

	private static object[] CCameraFollow_ChangeMinMaxDistanceRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The array length of 3 matches the three WriteSingle calls above; each boxed float fills
		// the slot of the same index.
		object[] _obj = new object[3];
		
		// DESERIALIZE FLOAT
		_obj[0] = p_bs.ReadSingle();
		_obj[1] = p_bs.ReadSingle();
		_obj[2] = p_bs.ReadSingle();
			
		return _obj;
	}
	
	private static void CCameraFollow_ChangeMinMaxDistanceRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CCameraFollow_ChangeMinMaxDistanceRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}

	private static void CCameraFollow_SetPlanarDirectionRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// One float, in the same layout as CTooltip_RPCMultiplyScale. The boxed argument again
		// must be exactly a float.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CCameraFollow_SetPlanarDirectionRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// Reads the one float written above and boxes it as the only argument.
		_obj[0] = p_bs.ReadSingle();
			
		return _obj;
	}
	
	private static void CCameraFollow_SetPlanarDirectionRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CCameraFollow_SetPlanarDirectionRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	#region CGUIEdgeTracking
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void GUIEdgeTracking___ToggleVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Unboxing throws InvalidCastException if slot 0 holds anything but a boxed bool, and
		// throws NullReferenceException if the slot is null.
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] GUIEdgeTracking___ToggleVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		_obj[0] = p_bs.ReadBool();
			
		return _obj;
	}
	
	private static void GUIEdgeTracking___ToggleVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object GUIEdgeTracking___ToggleVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	#region CTimedSawEffectEngine
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CTimedSawEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Color converts implicitly to Vector4, mapping r, g, b, a to x, y, z, w, so it can use
		// the Vector4 serializer. The float in slot 1 follows it in the same stream.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CTimedSawEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[2];
		// Reads the Vector4 first, then the float, mirroring the write order. The cast to Color
		// maps x, y, z, w back to r, g, b, a, so a sent Color(1, 0.5, 0, 1) comes back with the
		// same four components.
		_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		_obj[1] = p_bs.ReadSingle();
		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTimedSawEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CTimedSawEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// RPCVanishMesh and RPCReapearMesh share this layout: one bool in the stream and nothing
		// on the stack.
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CTimedSawEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// Reads the single bool back into slot 0.
		_obj[0] = p_bs.ReadBool();
		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTimedSawEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CTimedSawEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		_obj[0] = p_bs.ReadBool();
		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTimedSawEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CTimedSawEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// No arguments are carried, so nothing is read and an empty array is returned.
	/// </summary>
	private static object[] CTimedSawEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTimedSawEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}

	private static void CTimedSawEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Same empty layout as RPCBecameVisible: no stream data, no stack entries, zero arguments.
	/// </summary>
	private static object[] CTimedSawEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CTimedSawEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTimedSawEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CDragonBreathBallActor
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CDragonBreathBallActor_RPCSetRay_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The GameObject argument goes onto the stack only, as with the other GameObject
		// arguments; this RPC leaves the bit stream unused.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	private static object[] CDragonBreathBallActor_RPCSetRay_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// NOTE OBJECTS ARE WRAPPED IN THE NETWORK VIEW OF THE NETWORK OBJECT THAT IS BEING SERIALIZED
		object[] _obj = new object[1];
		// RECREATE THE OBJECT FROM NETWORK VIEW
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}

	
	private static void CDragonBreathBallActor_RPCSetRay_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDragonBreathBallActor_RPCSetRay_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	#region CBaseActor
	/// <summary>
	/// RPC Serializers
	/// </summary>
	/// <returns>None</returns>
	private static void CDragonBreathBallActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The command is serialized through the shared DTO path with both stream and stack, like
		// CVoiceDirector_RemoteAddEvent, but typed as CBaseCmd.
		CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CDragonBreathBallActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// The cast throws InvalidCastException if the decoded DTO is not a CBaseCmd.
		_obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return _obj;
	}

	private static void CDragonBreathBallActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// This is the only return serializer in this class that writes anything. The boxed bool
		// result goes into the stream, and unboxing throws if the result is not a bool, including
		// when it is null.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CDragonBreathBallActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads the bool result back and boxes it as the return object, so the caller gets true or
		// false rather than null.
		object _obj = p_bs.ReadBool();
		return _obj;
	}
	#endregion
	#region CDragonBreathBall
	private static void CDragonBreathBallActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// One float in the stream, the same wire layout as CTooltip_RPCMultiplyScale.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CDragonBreathBallActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// Reads the one float back into slot 0, matching the single write above.
		_obj[0] = p_bs.ReadSingle();
		return _obj;
	}
	
	private static void CDragonBreathBallActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDragonBreathBallActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;

		return _obj;
	}
	#endregion
	#region CDragonBreathTool
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CDragonBreathTool_RPCWindForce_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The wind-force RPCs here and in CDragonDMWindTool carry no arguments and no return value.
	/// Each reader returns an empty array or null and reads nothing.
	/// </summary>
	private static object[] CDragonBreathTool_RPCWindForce_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CDragonBreathTool_RPCWindForce_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CDragonBreathTool_RPCWindForce_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	
	private static void CDragonBreathTool_RPCDeactivateWindForce_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Deactivation also sends no arguments, so an empty array is returned.
	/// </summary>
	private static object[] CDragonBreathTool_RPCDeactivateWindForce_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CDragonBreathTool_RPCDeactivateWindForce_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CDragonBreathTool_RPCDeactivateWindForce_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	#region CDragonDMWindTool
	/// <summary>
	/// RPC Serializers.
	/// </summary>
	/// <returns>None.</returns>
	private static void CDragonDMWindTool_RPCWindForce_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Same empty layout as CDragonBreathTool_RPCWindForce.
	/// </summary>
	private static object[] CDragonDMWindTool_RPCWindForce_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CDragonDMWindTool_RPCWindForce_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CDragonDMWindTool_RPCWindForce_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	
	private static void CDragonDMWindTool_RPCDeactivateWindForce_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CDragonDMWindTool_RPCDeactivateWindForce_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CDragonDMWindTool_RPCDeactivateWindForce_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CDragonDMWindTool_RPCDeactivateWindForce_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	#region CDragonBossCrowdControllerRPCS
	private static void CBossCrowdController_StartAngrySheerRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The single float argument is written to the stream; StartHappySheerRPC below uses the
		// identical layout.
		p_bs.WriteSingle((float)p_obj[0]);
	}
	
	private static object[] CBossCrowdController_StartAngrySheerRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// Reads back the one float the serializer wrote.
		_obj[0] = p_bs.ReadSingle();
		return _obj;
	}
	
	private static void CBossCrowdController_StartAngrySheerRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CBossCrowdController_StartAngrySheerRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;		
		return _obj;
	}
		
	private static void CBossCrowdController_StartHappySheerRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}
	
	private static object[] CBossCrowdController_StartHappySheerRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[1];
		// Mirrors the single WriteSingle in the serializer above.
		_obj[0] = p_bs.ReadSingle();
		return _obj;
	}
	
	private static void CBossCrowdController_StartHappySheerRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CBossCrowdController_StartHappySheerRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	#endregion
	
	#region CDragonBossActorRPCS
	/// <summary>
	/// A signal-only RPC: nothing is serialized, and the matching reader returns a zero-length
	/// argument array.
	/// </summary>
	private static void CDragonBossActor_TurnOffBerserkArea_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CDragonBossActor_TurnOffBerserkArea_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	
	private static void CDragonBossActor_TurnOffBerserkArea_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CDragonBossActor_TurnOffBerserkArea_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object _obj = null;
		return _obj;
	}
	
	private static void CDragonBossActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Like TurnOffBerserkArea, this RPC sends no arguments, so the reader returns an empty array
	/// and consumes nothing.
	/// </summary>
	private static object[] CDragonBossActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] _obj = new object[0];
		return _obj;
	}
	#endregion
}

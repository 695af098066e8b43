/*
 * Converts the arguments and return values of remote calls on several CTreant components to and
 * from a CCriticalBitStream. Each call has four private static methods: an argument writer that
 * unpacks a boxed object[] and writes its entries in order, an argument reader that reads them
 * back into a new object[], and a return-value writer and reader. Plain values (bool, int, float,
 * colour) travel in the bit stream. GameObject references are handed to CStaticSerializer with
 * only the Stack<NetworkViewID>, so they never occupy stream space. Most return pairs write
 * nothing and read back null; only the ExternalExecute pairs carry a bool result.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Return writer for DMHatToggle. It writes nothing to either the stream or the stack, so the
	/// call's result adds no data to a message. The reader below returns null to match.
	/// </summary>
	private static void CTreantArmEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Null stands for "no result". If a value is ever written in the writer above, a matching
		// read must replace this line, or the next reader starts at the wrong stream position.
		return null;
	}

	/// <summary>
	/// Sends the single GameObject argument through CStaticSerializer, using only the NetworkViewID
	/// stack. The bit stream is untouched, so the reader below also takes the object from the stack
	/// and reads nothing from p_bs.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The cast throws InvalidCastException if slot 0 holds something other than a GameObject.
		// A null slot passes the cast as a null reference; what happens to it then is up to
		// SerializeGameObject.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	private static object[] CTreantArmEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Builds a one-element argument array, the same shape the writer consumed. Slot 0 is
		// whatever DeserializeGameObject yields from the stack.
		return new object[1] { CStaticSerializer.DeserializeGameObject(p_stack) };
	}

	/// <summary>
	/// No return payload for this call. Writer and reader stay empty together.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	private static void CTreantArmEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// (bool) unboxes slot 0, so a null or non-bool entry throws before anything reaches the
		// stream.
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantArmEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads one bool and boxes it into a one-element array, mirroring the single WriteBool in
		// the writer.
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantArmEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Writes a colour and then a float. Order matters because the reader consumes the stream
	/// sequentially.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The Color goes to SerializeVector4 through Unity's implicit Color-to-Vector4 conversion,
		// which maps r, g, b, a onto x, y, z, w.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The float follows the four colour components. For example, arguments {Color(1, 0, 0, 1),
		// 0.5f} are written as vector (1, 0, 0, 1) and then 0.5.
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CTreantArmEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads in the writer's order: the vector first, converted back to Color, then the float.
		// The example above comes back as {Color(1, 0, 0, 1), 0.5f}. Swapping the two reads would
		// decode colour bits as the float.
		return new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
	}

	private static void CTreantArmEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null return: this call sends no result.
	/// </summary>
	private static object CTreantArmEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Single-bool layout, identical to ToggleDMProjector. If a parameter is added, the writer and
	/// the reader below must change together.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantArmEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns the bool boxed in slot 0, the only slot the writer filled.
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantArmEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Same one-bool layout as RPCVanishMesh on this component.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantArmEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Mirror of the writer: one ReadBool into a one-element array.
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantArmEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// No arguments. The writer ignores p_obj and emits nothing, so any array, even null, is
	/// accepted here.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantArmEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns an empty array rather than null, giving the call an argument list of length
		// zero.
		return new object[0];
	}

	private static void CTreantArmEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Argument-free like RPCBecameVisible. Nothing is written to the stream or the stack.
	/// </summary>
	private static void CTreantArmEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantArmEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty argument array mirrors the empty writer.
		return new object[0];
	}

	private static void CTreantArmEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantArmEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Writes to two different carriers: the GameObject goes onto the stack, then the bool goes
	/// into the bit stream.
	/// </summary>
	private static void CTreantAxeArm_SetScaleRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
		// Only this bool occupies stream space for the call, so the reader's single ReadBool is
		// the only stream read.
		p_bs.WriteBool((bool)p_obj[1]);
	}

	private static object[] CTreantAxeArm_SetScaleRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Array order matches the writer. Slot 0 is the GameObject from the stack and slot 1 is
		// the bool from the stream.
		return new object[2]
		{
			CStaticSerializer.DeserializeGameObject(p_stack),
			p_bs.ReadBool()
		};
	}

	private static void CTreantAxeArm_SetScaleRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantAxeArm_SetScaleRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Hands the whole command argument to SerializeCBaseDTO, which receives both the stream and
	/// the stack. Its layout is therefore defined there, not in this file.
	/// </summary>
	private static void CTreantAxeArmActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Slot 0 must be a CBaseCmd or null. Any other type throws InvalidCastException here.
		CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CTreantAxeArmActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The decoded value is cast through object to CBaseCmd. This is a runtime check that
		// throws InvalidCastException if DeserializeCBaseDTO yields something that is not a
		// CBaseCmd.
		return new object[1]
		{
			(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
		};
	}

	/// <summary>
	/// Unlike the return writers for the other calls, this one sends a result. The boxed bool is
	/// unboxed and written as a single bool.
	/// </summary>
	private static void CTreantAxeArmActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A null or non-bool result throws during unboxing, so the caller must always supply a
		// bool here.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CTreantAxeArmActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads the bool back and returns it boxed. This read must stay paired with the writer
		// above, or later reads would start at the wrong stream position.
		return p_bs.ReadBool();
	}

	/// <summary>
	/// Single float argument written with WriteSingle and read back with ReadSingle. Nothing goes
	/// onto the stack.
	/// </summary>
	private static void CTreantAxeArmActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CTreantAxeArmActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// One-element array holding the float, the same slot the writer read from.
		return new object[1] { p_bs.ReadSingle() };
	}

	private static void CTreantAxeArmActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantAxeArmActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Writes an int and then a bool. For arguments {3, true}, the stream holds 3 followed by true,
	/// and the reader below returns {3, true} in the same slots.
	/// </summary>
	private static void CTreantLogActor_RPCToogleWeakPoints_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// (int) unboxes exactly an Int32. A boxed short or long in slot 0 throws
		// InvalidCastException rather than being converted.
		p_bs.WriteInt32((int)p_obj[0]);
		p_bs.WriteBool((bool)p_obj[1]);
	}

	private static object[] CTreantLogActor_RPCToogleWeakPoints_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads in write order: ReadInt32 before ReadBool. Reversing them would misread both
		// values.
		return new object[2]
		{
			p_bs.ReadInt32(),
			p_bs.ReadBool()
		};
	}

	/// <summary>
	/// No return data for this call.
	/// </summary>
	private static void CTreantLogActor_RPCToogleWeakPoints_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantLogActor_RPCToogleWeakPoints_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Same command layout as CTreantAxeArmActor_ExternalExecute. All three ExternalExecute sets
	/// here are identical in shape, and each delegates to the CBaseDTO helpers.
	/// </summary>
	private static void CTreantLogActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CTreantLogActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Same runtime cast through object as the other ExternalExecute readers.
		return new object[1]
		{
			(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
		};
	}

	private static void CTreantLogActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Bool result written for the caller, matching the ReadBool in the reader below.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CTreantLogActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return p_bs.ReadBool();
	}

	/// <summary>
	/// Single-float argument, matching the MultiplyScale sets of the other actors.
	/// </summary>
	private static void CTreantLogActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CTreantLogActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The float is returned boxed in slot 0.
		return new object[1] { p_bs.ReadSingle() };
	}

	private static void CTreantLogActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantLogActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Third ExternalExecute variant. The command is written with both stream and stack, exactly as
	/// for the other two actors.
	/// </summary>
	private static void CTreantLogActorWeekSpotActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CTreantLogActorWeekSpotActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The CBaseCmd cast throws if the decoded object has another type.
		return new object[1]
		{
			(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
		};
	}

	private static void CTreantLogActorWeekSpotActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool result. Both null and non-bool values throw while unboxing.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CTreantLogActorWeekSpotActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns the boxed bool read from the stream.
		return p_bs.ReadBool();
	}

	/// <summary>
	/// One float argument, with no stack use.
	/// </summary>
	private static void CTreantLogActorWeekSpotActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CTreantLogActorWeekSpotActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Mirror of the writer above.
		return new object[1] { p_bs.ReadSingle() };
	}

	private static void CTreantLogActorWeekSpotActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantLogActorWeekSpotActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Colour-plus-float layout, identical to CTreantArmEffectEngine_RPCSetBackgroundColor. The
	/// Color converts implicitly to Vector4 before writing.
	/// </summary>
	private static void CTreantUltraLogEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CTreantUltraLogEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Vector first, converted back to Color, then the float, following the writer's order.
		return new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
	}

	private static void CTreantUltraLogEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantUltraLogEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// One bool argument, as for the other effect engines' RPCVanishMesh.
	/// </summary>
	private static void CTreantUltraLogEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantUltraLogEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantUltraLogEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantUltraLogEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Same single-bool layout as RPCVanishMesh.
	/// </summary>
	private static void CTreantUltraLogEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantUltraLogEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantUltraLogEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantUltraLogEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// No arguments. Nothing is written, and the reader returns an empty array.
	/// </summary>
	private static void CTreantUltraLogEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantUltraLogEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[0];
	}

	private static void CTreantUltraLogEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantUltraLogEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Argument-free like RPCBecameVisible.
	/// </summary>
	private static void CTreantUltraLogEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantUltraLogEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A zero-length array, not null, so the argument list exists but is empty.
		return new object[0];
	}

	private static void CTreantUltraLogEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantUltraLogEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Colour-plus-float layout, shared by every RPCSetBackgroundColor set in this file.
	/// </summary>
	private static void CTreantWallFeedbackEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CTreantWallFeedbackEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads in the writer's order: the colour's four components, then the float.
		return new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
	}

	private static void CTreantWallFeedbackEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWallFeedbackEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Single-bool layout, shared with the other effect engines.
	/// </summary>
	private static void CTreantWallFeedbackEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantWallFeedbackEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantWallFeedbackEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWallFeedbackEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// One bool, mirroring RPCVanishMesh.
	/// </summary>
	private static void CTreantWallFeedbackEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantWallFeedbackEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantWallFeedbackEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWallFeedbackEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// No arguments, so no stream or stack data.
	/// </summary>
	private static void CTreantWallFeedbackEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantWallFeedbackEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[0];
	}

	private static void CTreantWallFeedbackEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWallFeedbackEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Argument-free, with an empty array on read.
	/// </summary>
	private static void CTreantWallFeedbackEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CTreantWallFeedbackEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[0];
	}

	private static void CTreantWallFeedbackEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWallFeedbackEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Colour-plus-float layout once more. The writer and reader must change together if a field is
	/// added.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	private static object[] CTreantWeakSpotEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The vector becomes a Color and is placed in slot 0, with the float in slot 1.
		return new object[2]
		{
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle()
		};
	}

	private static void CTreantWeakSpotEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWeakSpotEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// One bool argument, written and read as a single value.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantWeakSpotEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantWeakSpotEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTreantWeakSpotEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}

	/// <summary>
	/// Single-bool layout, like RPCVanishMesh on this component.
	/// </summary>
	private static void CTreantWeakSpotEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CTreantWeakSpotEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return new object[1] { p_bs.ReadBool() };
	}

	private static void CTreantWeakSpotEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null return closes the last call pair. No result data is exchanged.
	/// </summary>
	private static object CTreantWeakSpotEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return null;
	}
}

/*
 * Converts the arguments and return values of actor RPCs to and from a CCriticalBitStream. Each
 * RPC, named by actor type and method, has four static methods: one writes its boxed argument
 * array, one reads the stream back into a new object[] in the same slot order, one writes the
 * boxed return value, and one reads it back. A writer and its matching reader must handle the same
 * fields in the same order, because the stream carries no markers between values. The
 * NetworkViewID stack is only passed on to CStaticSerializer for command DTOs. The float, bool and
 * empty cases never touch it.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// The RPC takes no arguments, so nothing is written. The matching reader must also read
	/// nothing, or it would consume bits that belong to whatever follows in the stream.
	/// </summary>
	private static void CYetiActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Reads nothing and returns an empty array rather than null, so a caller that counts or
	/// iterates the arguments sees zero of them.
	/// </summary>
	private static object[] CYetiActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A zero-length array stands for an empty argument list. For example, Length is 0 and no
		// index is valid.
		object[] array = new object[0];
		return array;
	}

	/// <summary>
	/// A void-returning RPC writes no return bits, and p_obj is ignored whatever it holds.
	/// </summary>
	private static void CYetiActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Mirrors the empty return writer: it reads nothing and hands back null as the result of a
	/// call with no return value.
	/// </summary>
	private static object CYetiActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes the RPC's single command argument through the shared DTO serializer, passing the
	/// NetworkViewID stack along unchanged.
	/// </summary>
	private static void CYetiActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The inner cast to CBaseCmd throws InvalidCastException for an argument of any other
		// non-null type, before the value is cast to CBaseDTO for the serializer.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	/// <summary>
	/// Reads the one command argument back into slot 0, in the order the writer above produced it.
	/// </summary>
	private static object[] CYetiActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// The DTO read from the stream is cast down to CBaseCmd. If the stream holds some other
		// non-null DTO type, this throws InvalidCastException instead of passing a wrong argument
		// on.
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	/// <summary>
	/// The command's outcome travels as a single bool.
	/// </summary>
	private static void CYetiActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// p_obj must be a boxed bool. Null throws NullReferenceException when unboxed, and any
		// other boxed type throws InvalidCastException.
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// The read side of the bool return written above. It reads exactly one bool, so writer and
	/// reader stay aligned.
	/// </summary>
	private static object CYetiActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// ReadBool's value is boxed into object, so a caller must unbox it with (bool) to use it.
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The single float argument is written with WriteSingle as a single-precision value.
	/// </summary>
	private static void CYetiActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Unboxing needs an exact float. A boxed int such as 2 or a double such as 2.0 throws
		// InvalidCastException, so callers must box 2f.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// Produces a one-element argument array whose slot order matches the writer's p_obj indices.
	/// </summary>
	private static object[] CYetiActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// The float read back is boxed into slot 0. For example, a written 1.5f comes back as an
		// array holding the boxed 1.5f.
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// This RPC returns nothing, so no bits are written for the result.
	/// </summary>
	private static void CYetiActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null without reading, which pairs with the empty return writer above.
	/// </summary>
	private static object CYetiActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Uses the same empty layout as the parameterless event above: no argument bits are written.
	/// </summary>
	private static void CYettinActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns a fresh empty array each time, so callers never share one argument array between
	/// calls.
	/// </summary>
	private static object[] CYettinActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	/// <summary>
	/// A void event has no result, so nothing goes on the stream.
	/// </summary>
	private static void CYettinActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null because nothing was written for the return value.
	/// </summary>
	private static object CYettinActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// This event also carries no arguments, so its writer and reader both leave the stream
	/// position where they found it.
	/// </summary>
	private static void CYettinActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// A fresh empty argument array, consistent with the writer above.
	/// </summary>
	private static object[] CYettinActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CYettinActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null stands for the missing return value. Nothing is read from p_bs.
	/// </summary>
	private static object CYettinActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Has the same layout as the other ExternalExecute writers: one command DTO, with the
	/// NetworkViewID stack handed on.
	/// </summary>
	private static void CYettinActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	/// <summary>
	/// The reader must stay in step with the writer above: exactly one DTO, read through the same
	/// serializer with the same stack.
	/// </summary>
	private static object[] CYettinActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// A cast failure here raises InvalidCastException rather than storing a non-command object
		// in the argument array.
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	/// <summary>
	/// The boolean outcome is the only return data for this call.
	/// </summary>
	private static void CYettinActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// Reads one bool. Pairing it with a different return writer would shift every later read in
	/// the stream.
	/// </summary>
	private static object CYettinActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The scale factor argument is a single float.
	/// </summary>
	private static void CYettinActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Needs a boxed float exactly. A boxed double throws even when its value fits in a float.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// Rebuilds the one-slot argument array from the float just read.
	/// </summary>
	private static object[] CYettinActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// No return data is written for this RPC.
	/// </summary>
	private static void CYettinActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null stands in the result position for this void RPC.
	/// </summary>
	private static object CYettinActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The float argument is written unchanged, with no range check or clamping here. Any float,
	/// including negative or NaN values, passes through as given.
	/// </summary>
	private static void CEletricMageActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// The read side of the float argument above. The value comes back boxed in slot 0.
	/// </summary>
	private static object[] CEletricMageActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// Nothing is written for the result, since this RPC has no return value.
	/// </summary>
	private static void CEletricMageActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Reads nothing, so the stream position is unchanged after a void return.
	/// </summary>
	private static object CEletricMageActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// This RPC has no arguments, so its writer is empty.
	/// </summary>
	private static void CEletricMageActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Zero arguments are returned as an empty array, not null.
	/// </summary>
	private static object[] CEletricMageActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	/// <summary>
	/// The return writer is empty because the RPC returns nothing.
	/// </summary>
	private static void CEletricMageActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Null result, with no bits consumed.
	/// </summary>
	private static object CEletricMageActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Has the same command-DTO layout as the other ExternalExecute writers, with the stack passed
	/// through.
	/// </summary>
	private static void CEletricMageActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	/// <summary>
	/// Reads back exactly one command DTO into slot 0.
	/// </summary>
	private static object[] CEletricMageActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CEletricMageActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Unboxes the result as bool. Any other boxed type or null throws before anything is
		// written.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CEletricMageActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Boxed bool result. Callers unbox it with (bool).
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// One float argument, written as-is.
	/// </summary>
	private static void CEletricMageActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// The matching float reader returns a one-element array.
	/// </summary>
	private static object[] CEletricMageActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CEletricMageActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CEletricMageActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The float argument goes on the stream unmodified, and p_obj[0] must be a boxed float.
	/// </summary>
	private static void CFireMageActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// Reads the same single float back into slot 0.
	/// </summary>
	private static object[] CFireMageActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CFireMageActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireMageActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// No arguments, so the writer is empty.
	/// </summary>
	private static void CFireMageActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Empty argument array for a parameterless RPC.
	/// </summary>
	private static object[] CFireMageActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CFireMageActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireMageActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes one command DTO. A non-command argument fails at the CBaseCmd cast.
	/// </summary>
	private static void CFireMageActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	/// <summary>
	/// The reader for the command written above, cast back to CBaseCmd.
	/// </summary>
	private static object[] CFireMageActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CFireMageActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool outcome. p_obj must be a boxed bool.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CFireMageActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// One boxed float argument is required.
	/// </summary>
	private static void CFireMageActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CFireMageActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CFireMageActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CFireMageActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The float argument is written without validation.
	/// </summary>
	private static void CHammerWarriorActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHammerWarriorActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHammerWarriorActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHammerWarriorActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Writes nothing because this RPC takes no arguments.
	/// </summary>
	private static void CHammerWarriorActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHammerWarriorActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CHammerWarriorActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHammerWarriorActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Command argument layout: one DTO through CStaticSerializer, with the stack shared with the
	/// reader side.
	/// </summary>
	private static void CHammerWarriorActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CHammerWarriorActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CHammerWarriorActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The bool outcome is written, and p_obj must unbox to bool.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CHammerWarriorActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// One float argument. A boxed double or int throws InvalidCastException here.
	/// </summary>
	private static void CHammerWarriorActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHammerWarriorActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHammerWarriorActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHammerWarriorActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// One float argument, which must be a boxed float.
	/// </summary>
	private static void CHeroActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHeroActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHeroActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// No arguments are written for this RPC.
	/// </summary>
	private static void CHeroActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHeroActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CHeroActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CHeroActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The single command DTO is written with the shared serializer and stack.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CHeroActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CHeroActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool result. Null here throws NullReferenceException during unboxing.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CHeroActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CHeroActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The float argument is written as a single-precision value.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHeroActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHeroActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The float argument passes through unchanged, with no range limits imposed here.
	/// </summary>
	private static void CHolyMageActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHolyMageActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHolyMageActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHolyMageActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CHolyMageActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHolyMageActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CHolyMageActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHolyMageActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// One command DTO, with the stack forwarded so both sides use the same serializer state.
	/// </summary>
	private static void CHolyMageActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CHolyMageActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CHolyMageActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool outcome of the command.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CHolyMageActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CHolyMageActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Requires a boxed float in p_obj[0].
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CHolyMageActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CHolyMageActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHolyMageActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The float argument is written unchanged.
	/// </summary>
	private static void CIceMageActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CIceMageActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CIceMageActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceMageActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// This RPC has no arguments, so nothing is written.
	/// </summary>
	private static void CIceMageActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CIceMageActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CIceMageActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceMageActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CIceMageActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes one command DTO. The double cast rejects a non-command argument first.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
	}

	private static object[] CIceMageActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return array;
	}

	private static void CIceMageActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Bool outcome. p_obj must be a boxed bool.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CIceMageActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// Writes the single float argument. p_obj[0] must be a boxed float, so a boxed int or double
	/// throws InvalidCastException before anything reaches the stream.
	/// </summary>
	private static void CIceMageActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}
}

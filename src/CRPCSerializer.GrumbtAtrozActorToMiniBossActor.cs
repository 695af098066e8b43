/*
 * Converts remote-call arguments and return values for several actor types to and from a
 * CCriticalBitStream. Each actor and call gets up to four static methods. A Serialization method
 * writes an object[] of arguments, and its Deserialization method rebuilds a new object[] from the
 * stream. A ReturnSerialization method and a ReturnDeserialization method do the same for the
 * return value. The RPCRaiseInPossessedEvent and RPCRaiseOutPossessedEvent calls move no data
 * either way. ExternalExecute sends one CBaseCmd through CStaticSerializer's CBaseDTO path and
 * returns a bool. RPCMultiplyScale sends one float and returns nothing. Each writer and its reader
 * must touch the stream in the same order and with the same value types.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zip;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Reads no bits from p_bs and yields null as the return value, so the stream position is left
	/// where it was. Every other reader here that returns null has the same shape.
	/// </summary>
	private static object CGrumbtAtrozActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}


	/// <summary>
	/// The single argument travels as a DTO. p_obj[0] is cast to CBaseCmd and then, through object,
	/// to CBaseDTO, so both casts are checked at runtime and throw InvalidCastException unless the
	/// object is both types. A null element passes both casts as null. A p_obj shorter than one
	/// element throws IndexOutOfRangeException. p_stack is handed on to SerializeCBaseDTO
	/// untouched.
	/// </summary>
	private static void CGrumbtAtrozActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	/// <summary>
	/// Mirror of the writer above. It reads one DTO through CStaticSerializer and downcasts it to
	/// CBaseCmd, so a DTO of some other type in the stream throws here rather than being delivered
	/// as the wrong argument.
	/// </summary>
	private static object[] CGrumbtAtrozActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The length of one matches the single value the writer put on the stream, so the receiver
		// sees exactly one argument.
		object[] array = new object[1];
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	/// <summary>
	/// ExternalExecute reports a bool. Unboxing p_obj throws NullReferenceException when it is null
	/// and InvalidCastException when it boxes anything other than a bool.
	/// </summary>
	private static void CGrumbtAtrozActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// Consumes the one bool written by the matching ReturnSerialization and hands it back boxed,
	/// so the caller must unbox it to bool again.
	/// </summary>
	private static object CGrumbtAtrozActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The unboxing cast needs a boxed float exactly. Passing 2f works, but a boxed int 2 or double
	/// 2.0 throws InvalidCastException, even though C# would convert those numbers implicitly
	/// outside of boxing.
	/// </summary>
	private static void CGrumbtAtrozActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// No type marker is written before the value, so only a matching ReadSingle interprets it
	/// correctly. Any other read here would misplace every read that follows.
	/// </summary>
	private static object[] CGrumbtAtrozActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// RPCMultiplyScale has no result, so nothing is written for it. The reader below likewise
	/// reads nothing and returns null.
	/// </summary>
	private static void CGrumbtAtrozActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null without touching p_bs, matching the empty writer above.
	/// </summary>
	private static object CGrumbtAtrozActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Takes no arguments. p_obj is never read, so a null array or an array with extra elements
	/// still writes nothing.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns a zero-length array rather than null, so the receiving side gets an empty argument
	/// list it can enumerate without a null check.
	/// </summary>
	private static object[] CGrumbtAtrozChainedActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	/// <summary>
	/// No return value for this call, so nothing is written.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozChainedActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same empty shape as the In event: nothing is written for the arguments and nothing is read
	/// back.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// A fresh empty array is allocated on each call.
	/// </summary>
	private static object[] CGrumbtAtrozChainedActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CGrumbtAtrozChainedActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozChainedActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}


	/// <summary>
	/// CGrumbtAtrozChainedActor has its own copy of this pair with the same wire layout as
	/// CGrumbtAtrozActor's. Changing one actor's layout means changing that actor's Deserialization
	/// to match, not the other actors'.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	/// <summary>
	/// Reads back exactly what the writer above wrote: one CBaseDTO, exposed as a CBaseCmd in slot
	/// 0.
	/// </summary>
	private static object[] CGrumbtAtrozChainedActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	/// <summary>
	/// The bool result of ExternalExecute is written as the only value. The same unboxing rules
	/// apply: null or a non-bool p_obj throws.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// Must stay a single ReadBool, the counterpart of the WriteBool above.
	/// </summary>
	private static object CGrumbtAtrozChainedActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The scale factor is the only argument. For example, 1.5f is written as one single-precision
	/// value and comes back as a boxed 1.5f.
	/// </summary>
	private static void CGrumbtAtrozChainedActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// One slot for the one float written above.
	/// </summary>
	private static object[] CGrumbtAtrozChainedActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CGrumbtAtrozChainedActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Nothing was written for the result, so null is returned and no bits are read.
	/// </summary>
	private static object CGrumbtAtrozChainedActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The possession events for CIceFrogActor carry no payload, like those of the actors above.
	/// </summary>
	private static void CIceFrogActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Zero-length array: the event is raised with no arguments.
	/// </summary>
	private static object[] CIceFrogActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CIceFrogActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceFrogActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CIceFrogActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CIceFrogActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CIceFrogActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceFrogActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// Same DTO route as the other actors. Runtime checks on both casts reject a p_obj[0] that is
	/// not both a CBaseCmd and a CBaseDTO.
	/// </summary>
	private static void CIceFrogActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	/// <summary>
	/// The cast to CBaseCmd throws InvalidCastException if DeserializeCBaseDTO yields a DTO of
	/// another type.
	/// </summary>
	private static object[] CIceFrogActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	/// <summary>
	/// p_obj must be a boxed bool. The write occupies the whole return payload.
	/// </summary>
	private static void CIceFrogActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}

	/// <summary>
	/// Boxes the bool read from the stream into the object result.
	/// </summary>
	private static object CIceFrogActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// Requires a boxed float in slot 0. A boxed double such as 2.0 throws even though the value
	/// would fit.
	/// </summary>
	private static void CIceFrogActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}

	/// <summary>
	/// Reads the one float written above and boxes it into a new one-element array.
	/// </summary>
	private static object[] CIceFrogActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// Empty by design: RPCMultiplyScale has no result to send.
	/// </summary>
	private static void CIceFrogActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceFrogActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// CManaBreederActor repeats the same four-call pattern. The possession events serialize
	/// nothing.
	/// </summary>
	private static void CManaBreederActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CManaBreederActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CManaBreederActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CManaBreederActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CManaBreederActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns an empty argument array, never null.
	/// </summary>
	private static object[] CManaBreederActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CManaBreederActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CManaBreederActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// The command argument is written through CStaticSerializer, which also receives p_stack.
	/// </summary>
	private static void CManaBreederActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	private static object[] CManaBreederActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// The downcast makes the returned slot hold a CBaseCmd or null, never a DTO of another
		// type.
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	private static void CManaBreederActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool result as the only value on the stream.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CManaBreederActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CManaBreederActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Unboxes slot 0 as a float. Any other boxed numeric type throws InvalidCastException.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CManaBreederActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// The value is boxed as a float again, so callers can cast array[0] straight back with
		// (float).
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CManaBreederActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// No result bits exist for this call, so nothing is read.
	/// </summary>
	private static object CManaBreederActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// CMeleeBarrelActor follows the same layout. Possession events carry no data, so p_obj is
	/// ignored.
	/// </summary>
	private static void CMeleeBarrelActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMeleeBarrelActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMeleeBarrelActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeBarrelActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMeleeBarrelActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Empty array for an event with no arguments.
	/// </summary>
	private static object[] CMeleeBarrelActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMeleeBarrelActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeBarrelActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMeleeBarrelActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Sends the command as its CBaseDTO form. A p_obj with no elements throws
		// IndexOutOfRangeException before anything is written.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	private static object[] CMeleeBarrelActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// Reads one DTO and narrows it to CBaseCmd, matching the single write above.
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	private static void CMeleeBarrelActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The result must arrive as a boxed bool, or the unboxing throws.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CMeleeBarrelActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CMeleeBarrelActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The scale factor is written as a single float. The reader must use ReadSingle.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CMeleeBarrelActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	/// <summary>
	/// Nothing is written because the call returns nothing.
	/// </summary>
	private static void CMeleeBarrelActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeBarrelActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// CMeleeEnemyActor uses the same pattern. The In-possessed event has no arguments.
	/// </summary>
	private static void CMeleeEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMeleeEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMeleeEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMeleeEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMeleeEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMeleeEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMeleeEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Same two-step cast as the other ExternalExecute writers. A null command passes through
		// the casts as null.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	private static object[] CMeleeEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	private static void CMeleeEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the bool outcome. The paired reader consumes exactly one bool.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CMeleeEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CMeleeEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Requires a boxed float in slot 0 and writes it as one single-precision value.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CMeleeEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// Boxes the float read from the stream into the only slot.
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CMeleeEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMeleeEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// CMindFlayerActor's possession events also serialize nothing.
	/// </summary>
	private static void CMindFlayerActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMindFlayerActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMindFlayerActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMindFlayerActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMindFlayerActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMindFlayerActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMindFlayerActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMindFlayerActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMindFlayerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The command crosses the wire through SerializeCBaseDTO, so its layout depends entirely
		// on CStaticSerializer.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	private static object[] CMindFlayerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	private static void CMindFlayerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Null or a non-bool p_obj makes this unboxing throw before anything is written.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CMindFlayerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = p_bs.ReadBool();
		return result;
	}

	private static void CMindFlayerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Same single-float layout as every RPCMultiplyScale writer here.
		p_bs.WriteSingle((float)p_obj[0]);
	}

	private static object[] CMindFlayerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		array[0] = p_bs.ReadSingle();
		return array;
	}

	private static void CMindFlayerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMindFlayerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	/// <summary>
	/// CMiniBossActor repeats the empty possession-event pair.
	/// </summary>
	private static void CMiniBossActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CMiniBossActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMiniBossActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMiniBossActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMiniBossActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns a zero-length array for the argument-less Out event.
	/// </summary>
	private static object[] CMiniBossActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[0];
		return array;
	}

	private static void CMiniBossActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CMiniBossActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
		return result;
	}

	private static void CMiniBossActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Writes the command argument as a CBaseDTO, passing p_stack through.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(object)((CBaseCmd)p_obj[0]), p_bs, p_stack);
	}

	private static object[] CMiniBossActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] array = new object[1];
		// Narrows the read DTO to CBaseCmd. A mismatched type throws here.
		array[0] = (object)((CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
		return array;
	}

	private static void CMiniBossActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The bool result is the whole return payload.
		p_bs.WriteBool((bool)p_obj);
	}

	private static object CMiniBossActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads exactly one bool, in step with the writer above.
		object result = p_bs.ReadBool();
		return result;
	}

	/// <summary>
	/// The scale factor is the only argument, written as one float.
	/// </summary>
	private static void CMiniBossActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A boxed int or double in p_obj[0] throws InvalidCastException here. Only a boxed float
		// unboxes.
		p_bs.WriteSingle((float)p_obj[0]);
	}

}

/*
 * Converts actor RPC arguments and return values to and from a CCriticalBitStream, with one
 * private static method per actor type, RPC name and direction. For each RPC, _Serialization
 * writes the object[] argument list and _Deserialization rebuilds it. _ReturnSerialization and
 * _ReturnDeserialization do the same for the result, so each reader must take exactly what its
 * writer put down, in the same order. RaiseInPossessedEvent and RaiseOutPossessedEvent carry
 * nothing either way, RPCMultiplyScale carries one float and no result, and ExternalExecute sends
 * one CBaseCmd through CStaticSerializer and returns a bool. Every method takes the
 * Stack<NetworkViewID>, but only the ExternalExecute argument methods pass it on, to
 * CStaticSerializer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{	
	/// <summary>
	/// Yields null for the CActor RPCMultiplyScale result without reading from p_bs, so the stream
	/// position is left where it was for whatever is read next.
	/// </summary>
	static private object CActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// The body is empty: no bits go onto p_bs for these CBerserkerActor arguments, so the paired
	/// _Deserialization must also read nothing or the reads after it would be shifted.
	/// </summary>
	static private void CBerserkerActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a fresh zero-length array rather than null, so the result can still serve as an
	/// empty argument list; no bits are consumed from p_bs.
	/// </summary>
	static private object[] CBerserkerActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	/// <summary>
	/// Writes nothing for the result, and p_obj is never looked at, so any value, including null,
	/// is accepted without an exception.
	/// </summary>
	static private void CBerserkerActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Null stands for the absent result; because the writer above emits nothing, reading nothing
	/// keeps both ends at the same stream position.
	/// </summary>
	static private object CBerserkerActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// Uses the same empty layout as the in-possessed event: no bits are written for the
	/// CBerserkerActor out-possessed arguments.
	/// </summary>
	static private void CBerserkerActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns an empty argument list. Any field written by the serializer above would have to be
	/// read here in the same order, or every later read from p_bs would be misaligned.
	/// </summary>
	static private object[] CBerserkerActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CBerserkerActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Reads nothing and returns null, mirroring the empty result writer above.
	/// </summary>
	static private object CBerserkerActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Sends the single ExternalExecute argument by casting p_obj[0] to CBaseCmd and handing it,
	/// with p_stack, to CStaticSerializer.SerializeCBaseDTO, which produces the command's bits.
	/// </summary>
	static private void CBerserkerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The cast throws InvalidCastException if p_obj[0] is neither a CBaseCmd nor a subtype of
        // it. A null element passes the cast and reaches SerializeCBaseDTO as null. An empty p_obj
        // throws IndexOutOfRangeException before anything is written.
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// Rebuilds a one-element argument list from DeserializeCBaseDTO, which has to consume exactly
    /// the bits SerializeCBaseDTO wrote; p_stack is passed along so both sides see the same stack
    /// argument.
    /// </summary>
    static private object[] CBerserkerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        // The CBaseCmd cast is checked at run time: a returned object of any other type throws
        // InvalidCastException, while null is stored as is.
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    /// <summary>
    /// Encodes ExternalExecute's bool result with WriteBool; the method below reads it back with
    /// ReadBool.
    /// </summary>
    static private void CBerserkerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxing needs a boxed bool. Null throws NullReferenceException and any other boxed type
        // throws InvalidCastException, and both happen before WriteBool, so nothing partial
        // reaches p_bs.
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Reads one bool and returns it boxed, so a true written on the other side comes back as
    /// (object)true and must be unboxed with (bool).
    /// </summary>
    static private object CBerserkerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// Writes the one scale-multiplier argument with WriteSingle, the counterpart of the ReadSingle
	/// call in the deserializer below.
	/// </summary>
	static private void CBerserkerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxing does not convert numbers, so p_obj[0] must be exactly a boxed float. A boxed
        // 2.0f works, but a boxed double 2.0 or int 2 throws InvalidCastException.
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Reads the multiplier back and wraps it as the only element of a new argument list, so a 1.5f
    /// written by the serializer arrives as a boxed 1.5f in res[0].
    /// </summary>
    static private object[] CBerserkerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    /// <summary>
    /// RPCMultiplyScale sends no result, so the body writes nothing and p_obj is ignored.
    /// </summary>
    static private void CBerserkerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Returns null without touching p_bs, in step with the empty result writer above.
    /// </summary>
    static private object CBerserkerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CBossActor's possession-event methods use the same empty layout as CBerserkerActor's:
	/// nothing is written, and an empty array or null is read back.
	/// </summary>
	static private void CBossActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// A zero-length array, not null, so the result is an empty argument list; p_bs stays where it
	/// was.
	/// </summary>
	static private object[] CBossActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CBossActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// No bits are read; null stands in for the missing result.
	/// </summary>
	static private object CBossActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	static private void CBossActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Mirrors the empty out-possessed writer above by returning an empty argument list and
	/// consuming nothing.
	/// </summary>
	static private object[] CBossActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CBossActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CBossActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Sends CBossActor's ExternalExecute command through the same
	/// CStaticSerializer.SerializeCBaseDTO call that the other actors' ExternalExecute methods use.
	/// </summary>
	static private void CBossActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// The result holds one element, the command rebuilt by DeserializeCBaseDTO; reading anything
    /// before or after it here would break alignment with the writer above.
    /// </summary>
    static private object[] CBossActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    /// <summary>
    /// Writes the bool result. A null or non-bool p_obj throws while unboxing, before p_bs is
    /// touched.
    /// </summary>
    static private void CBossActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Takes back the single bool written by the method above and returns it boxed.
    /// </summary>
    static private object CBossActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// Writes one float for CBossActor's scale multiplier. p_obj[0] must be a boxed float; a boxed
	/// int or double throws InvalidCastException.
	/// </summary>
	static private void CBossActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Rebuilds the argument list from one ReadSingle call, so the reader stays aligned with the
    /// single WriteSingle above.
    /// </summary>
    static private object[] CBossActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    static private void CBossActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// No result travels for RPCMultiplyScale, so nothing is read and null is returned.
    /// </summary>
    static private object CBossActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CDinosaurRideActor's in-possessed event has no arguments on the wire; the empty body writes
	/// nothing to p_bs.
	/// </summary>
	static private void CDinosaurRideActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The empty array matches the empty writer above, so no bits are consumed.
	/// </summary>
	static private object[] CDinosaurRideActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CDinosaurRideActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CDinosaurRideActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// The out-possessed arguments are just as empty: p_obj and p_stack are ignored and nothing is
	/// written.
	/// </summary>
	static private void CDinosaurRideActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object[] CDinosaurRideActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CDinosaurRideActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CDinosaurRideActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Encodes the command through CStaticSerializer, which also receives p_stack. An empty p_obj
	/// or a non-CBaseCmd first element throws before anything is written.
	/// </summary>
	static private void CDinosaurRideActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// Reverses the writer above: one DeserializeCBaseDTO call, checked against CBaseCmd at run
    /// time, then stored at index 0.
    /// </summary>
    static private object[] CDinosaurRideActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    /// <summary>
    /// One bool goes on the stream for the ExternalExecute result; it is unboxed from p_obj first,
    /// which throws on null.
    /// </summary>
    static private void CDinosaurRideActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Reads back exactly the bool written above, keeping the result stream balanced.
    /// </summary>
    static private object CDinosaurRideActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// The multiplier is written as a single float. Unboxing fails for anything but a boxed float,
	/// so a caller that passes 3 (int) instead of 3f gets InvalidCastException.
	/// </summary>
	static private void CDinosaurRideActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Reads the one float and returns it inside a one-element array.
    /// </summary>
    static private object[] CDinosaurRideActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    static private void CDinosaurRideActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Consumes nothing and gives null, since the result writer above is empty.
    /// </summary>
    static private object CDinosaurRideActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CEnemyActor's in-possessed event writes no arguments, so the paired reader below must read
	/// none.
	/// </summary>
	static private void CEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// A new zero-length array is returned on each call and nothing is taken from p_bs.
	/// </summary>
	static private object[] CEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// No argument bits for the out-possessed event; the reader below returns an empty list to
	/// match.
	/// </summary>
	static private void CEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object[] CEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Passes CEnemyActor's command and p_stack to SerializeCBaseDTO, the one place that decides
	/// how a CBaseCmd is laid out on the stream.
	/// </summary>
	static private void CEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// DeserializeCBaseDTO is read here with the same p_stack pattern as the writer, and a
    /// non-CBaseCmd result throws InvalidCastException.
    /// </summary>
    static private object[] CEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    /// <summary>
    /// The bool result is unboxed and then written once; a wrong boxed type fails before any write
    /// happens.
    /// </summary>
    static private void CEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    static private object CEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// Single-float argument layout: WriteSingle here pairs with the single ReadSingle in the next
	/// method.
	/// </summary>
	static private void CEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Builds a one-element argument list holding the boxed float just read.
    /// </summary>
    static private object[] CEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    /// <summary>
    /// The empty body means RPCMultiplyScale results add no bits to p_bs.
    /// </summary>
    static private void CEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    static private object CEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CGnollCommanderEnemyActor's in-possessed event carries no arguments, so nothing is written
	/// and p_obj is never read.
	/// </summary>
	static private void CGnollCommanderEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns an empty argument list without reading, staying in step with the empty writer.
	/// </summary>
	static private object[] CGnollCommanderEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGnollCommanderEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGnollCommanderEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// The out-possessed writer is empty too; both sides agree that no bits are sent.
	/// </summary>
	static private void CGnollCommanderEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object[] CGnollCommanderEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGnollCommanderEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGnollCommanderEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Casts p_obj[0] to CBaseCmd and delegates to CStaticSerializer; null passes the cast, but an
	/// empty array throws IndexOutOfRangeException.
	/// </summary>
	static private void CGnollCommanderEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// Reads one command and places it at index 0, the same position the serializer takes it from.
    /// </summary>
    static private object[] CGnollCommanderEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    /// <summary>
    /// Writes the bool result; p_obj must be a boxed bool or unboxing throws before the write.
    /// </summary>
    static private void CGnollCommanderEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Reads one bool, which matches the single WriteBool in the method above.
    /// </summary>
    static private object CGnollCommanderEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// The float cast needs an exactly boxed float; 0.5f works, but a boxed 0.5 double throws
	/// InvalidCastException.
	/// </summary>
	static private void CGnollCommanderEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Reads the multiplier and returns it boxed as the sole element of the argument list.
    /// </summary>
    static private object[] CGnollCommanderEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    static private void CGnollCommanderEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Nothing is read for this result; null is returned to match the empty writer.
    /// </summary>
    static private object CGnollCommanderEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CGnollEnemyActor's in-possessed arguments produce no bits on the stream.
	/// </summary>
	static private void CGnollEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a zero-length array, so the rebuilt argument list is empty rather than null.
	/// </summary>
	static private object[] CGnollEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGnollEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGnollEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// No bits are written for the out-possessed arguments, so p_bs is unchanged.
	/// </summary>
	static private void CGnollEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object[] CGnollEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGnollEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGnollEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// Hands the command and p_stack to SerializeCBaseDTO; a non-CBaseCmd in p_obj[0] throws
	/// InvalidCastException first.
	/// </summary>
	static private void CGnollEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// Reverses the writer above with one DeserializeCBaseDTO call, stored at index 0.
    /// </summary>
    static private object[] CGnollEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    static private void CGnollEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Reads exactly one bool, pairing with the WriteBool in the result serializer above.
    /// </summary>
    static private object CGnollEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// Writes the scale multiplier once with WriteSingle; unboxing throws on null or on any type
	/// other than float.
	/// </summary>
	static private void CGnollEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// One ReadSingle rebuilds the only argument, keeping the read order identical to the write
    /// order.
    /// </summary>
    static private object[] CGnollEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    static private void CGnollEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// No result data exists for RPCMultiplyScale, so null is returned and p_bs is left untouched.
    /// </summary>
    static private object CGnollEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CGoblinAlchemistActor's in-possessed event sends no argument bits.
	/// </summary>
	static private void CGoblinAlchemistActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The empty argument list mirrors the empty writer, and no read is made from p_bs.
	/// </summary>
	static private object[] CGoblinAlchemistActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGoblinAlchemistActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGoblinAlchemistActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// The out-possessed arguments are likewise empty; p_obj and p_stack are ignored.
	/// </summary>
	static private void CGoblinAlchemistActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object[] CGoblinAlchemistActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	static private void CGoblinAlchemistActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	static private object CGoblinAlchemistActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
    
	/// <summary>
	/// The command layout is delegated to CStaticSerializer with p_stack; a bad cast or an empty
	/// p_obj throws before any write.
	/// </summary>
	static private void CGoblinAlchemistActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CBaseCmd p_cmd = (CBaseCmd)p_obj[0];
        CStaticSerializer.SerializeCBaseDTO(p_cmd, p_bs, p_stack);
    }

    /// <summary>
    /// Builds the one-element argument list from DeserializeCBaseDTO, and the cast rejects anything
    /// that is not a CBaseCmd.
    /// </summary>
    static private object[] CGoblinAlchemistActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        res[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return res;
    }

    static private void CGoblinAlchemistActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = (bool)p_obj;
        p_bs.WriteBool(obj_);
    }

    /// <summary>
    /// Takes the single bool result back off the stream and returns it boxed.
    /// </summary>
    static private object CGoblinAlchemistActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool obj_ = p_bs.ReadBool();
        return obj_;
    }

	
	/// <summary>
	/// One float goes on the stream. A boxed int or double in p_obj[0] throws InvalidCastException
	/// rather than being converted.
	/// </summary>
	static private void CGoblinAlchemistActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        float p_scaleMultiplier = (float)p_obj[0];
        p_bs.WriteSingle(p_scaleMultiplier);
    }

    /// <summary>
    /// Reads the float and wraps it as res[0], the same index the serializer reads it from.
    /// </summary>
    static private object[] CGoblinAlchemistActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] res = new object[1];
        float p_scaleMultiplier;
        p_scaleMultiplier = p_bs.ReadSingle();
        res[0] = p_scaleMultiplier;
        return res;
    }

    static private void CGoblinAlchemistActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Consumes nothing for the result, matching the empty writer, and yields null.
    /// </summary>
    static private object CGoblinAlchemistActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	/// <summary>
	/// CGrumbtAtrozActor's in-possessed event writes nothing to p_bs.
	/// </summary>
	static private void CGrumbtAtrozActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// A zero-length argument list comes back without any read from p_bs.
	/// </summary>
	static private object[] CGrumbtAtrozActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	/// <summary>
	/// The in-possessed result is empty on the wire; any p_obj, including null, is ignored.
	/// </summary>
	static private void CGrumbtAtrozActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns null without reading, in step with the empty result writer above.
	/// </summary>
	static private object CGrumbtAtrozActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj_ = null;
		return obj_;
	}
	
	/// <summary>
	/// No argument bits are written for CGrumbtAtrozActor's out-possessed event.
	/// </summary>
	static private void CGrumbtAtrozActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The reader returns an empty array to match, leaving the stream position unchanged.
	/// </summary>
	static private object[] CGrumbtAtrozActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] res = new object[0];
		return res;
	}
	
	/// <summary>
	/// The out-possessed result writer is empty, so p_obj is never examined and no bits are added.
	/// </summary>
	static private void CGrumbtAtrozActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
}

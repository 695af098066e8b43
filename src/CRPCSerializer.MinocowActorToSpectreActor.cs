public static partial class CRPCSerializer
{
    /// <summary>
    /// Rebuilds the argument list for the mini-boss scale RPC by reading exactly one 32-bit float
    /// from the stream. The result is always a one-element array holding a boxed float, so whoever
    /// consumes it must unbox it as float, not as double.
    /// </summary>
    private static System.Object[] CMiniBossActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    /// <summary>
    /// The mini-boss scale RPC returns nothing, so nothing is written here. The matching return
    /// reader below reads nothing and yields null, which leaves the stream position the same on
    /// both ends.
    /// </summary>
    private static void CMiniBossActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Yields null without touching the stream because the return writer above puts no bits on the
    /// wire. Reading anything here would consume bytes that belong to whatever is encoded next.
    /// </summary>
    private static System.Object CMiniBossActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The in-possessed event takes no arguments, so no bits are written. Adding a parameter would
    /// mean changing this writer and the reader below together, because the stream carries no
    /// length or field tags.
    /// </summary>
    private static void CMinocowActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array rather than null. Code that counts or loops over the arguments then
    /// sees zero items instead of a null reference.
    /// </summary>
    private static System.Object[] CMinocowActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    /// <summary>
    /// The in-possessed event has no return value to encode, so the stream is left untouched.
    /// </summary>
    private static void CMinocowActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null, to match the writer above, which adds nothing to the stream.
    /// </summary>
    private static System.Object CMinocowActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The out-possessed event mirrors the in-possessed one: there are no arguments, so this writer
    /// adds nothing to the stream.
    /// </summary>
    private static void CMinocowActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns a fresh zero-length array on every call, so the caller gets a valid, empty argument
    /// list.
    /// </summary>
    private static System.Object[] CMinocowActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CMinocowActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CMinocowActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Writes the single command argument through the shared DTO serializer. The inner cast throws
    /// InvalidCastException if element 0 is not a CBaseCmd. The outer upcast selects the CBaseDTO
    /// overload. p_stack is handed on so that any NetworkViewID values the DTO serializer handles
    /// go through the same stack the caller supplied.
    /// </summary>
    private static void CMinocowActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Reads one DTO and narrows it to CBaseCmd. If the stream holds some other CBaseDTO subtype,
    /// the cast throws InvalidCastException, so the sending side must put only commands in this
    /// slot.
    /// </summary>
    private static System.Object[] CMinocowActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// The execute call returns a bool. Unboxing with (bool) throws NullReferenceException when the
    /// return object is null and InvalidCastException when it is any other boxed type.
    /// </summary>
    private static void CMinocowActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back the single bool written by the return writer above and boxes it. This read must
    /// stay in step with that WriteBool; otherwise every later value read from the stream is
    /// shifted.
    /// </summary>
    private static System.Object CMinocowActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// Unboxing requires element 0 to be a boxed float exactly. A boxed double such as 2.0 or a
    /// boxed int such as 2 throws InvalidCastException, even though both would convert to float in
    /// ordinary arithmetic. For example, passing 1.5f writes one Single, and the reader below
    /// returns it as a boxed 1.5f.
    /// </summary>
    private static void CMinocowActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reads the one float written by the writer above into a one-element array. Its layout is
    /// identical to the mini-boss scale reader at the top.
    /// </summary>
    private static System.Object[] CMinocowActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    /// <summary>
    /// The scale RPC is one-way, so there is no return value to write.
    /// </summary>
    private static void CMinocowActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null because the return writer above adds nothing to the stream.
    /// </summary>
    private static System.Object CMinocowActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Writes the four birth arguments in a fixed order: int, int, bool, bool. The reader must
    /// consume them in exactly this order because the stream has no field names. Swapping the two
    /// bool writes would silently swap the two flags on the receiving side.
    /// </summary>
    private static void CPhoenixFatActor_Born_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((int)p_obj[0]);
        // Element 1 goes on the wire as a plain 32-bit int, even though the reader below turns it
        // back into an ESpawnOrigin.
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteBool((bool)p_obj[2]);
        p_bs.WriteBool((bool)p_obj[3]);
    }
    /// <summary>
    /// For example, the arguments {7, origin value 3, true, false} come back as result[0]=7 as an
    /// int, result[1]=(ESpawnOrigin)3, result[2]=true and result[3]=false. The array length of 4
    /// must match the number of writes above.
    /// </summary>
    private static System.Object[] CPhoenixFatActor_Born_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[4];
        result[0] = p_bs.ReadInt32();
        // An int-to-enum cast does not check that the value is a defined member. An unexpected
        // number therefore arrives as an undefined ESpawnOrigin value rather than causing a
        // failure here.
        result[1] = (ESpawnOrigin)p_bs.ReadInt32();
        result[2] = p_bs.ReadBool();
        result[3] = p_bs.ReadBool();
        return result;
    }
    /// <summary>
    /// Born returns nothing, so nothing is written after the arguments.
    /// </summary>
    private static void CPhoenixFatActor_Born_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null here corresponds to writing nothing in the return writer above.
    /// </summary>
    private static System.Object CPhoenixFatActor_Born_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// For this actor the in-possessed event also has an empty argument list, so no bits are
    /// written.
    /// </summary>
    private static void CPhoenixFatActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// The zero-length array lets callers treat the event like any other RPC whose argument count
    /// happens to be zero.
    /// </summary>
    private static System.Object[] CPhoenixFatActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CPhoenixFatActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CPhoenixFatActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// For this actor the out-possessed event also has no arguments, so there is nothing to write.
    /// </summary>
    private static void CPhoenixFatActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array, paired with the writer above, which writes nothing.
    /// </summary>
    private static System.Object[] CPhoenixFatActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CPhoenixFatActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CPhoenixFatActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Uses the same command encoding as every other ExternalExecute writer in this class, so both
    /// ends decode the command through the shared DTO serializer and the shared stack.
    /// </summary>
    private static void CPhoenixFatActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// The cast to CBaseCmd fails with InvalidCastException if the decoded DTO is not a command.
    /// </summary>
    private static System.Object[] CPhoenixFatActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// Encodes the bool result of the execute call. A null or non-bool result throws before
    /// anything is written.
    /// </summary>
    private static void CPhoenixFatActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back the one bool written above; the boxed value is what the caller receives as the
    /// call's result.
    /// </summary>
    private static System.Object CPhoenixFatActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// Writes one float. Element 0 must already be a boxed float, or the unboxing throws.
    /// </summary>
    private static void CPhoenixFatActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Always reads exactly one Single, matching the single WriteSingle above.
    /// </summary>
    private static System.Object[] CPhoenixFatActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    /// <summary>
    /// The scale change has no reply, so nothing is encoded.
    /// </summary>
    private static void CPhoenixFatActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null pairs with the empty return writer above, so the stream position does not move.
    /// </summary>
    private static System.Object CPhoenixFatActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Reborn writes three values (int, int, bool), one bool fewer than the Born layout above. The
    /// two readers are therefore not interchangeable, even though their first three fields match.
    /// </summary>
    private static void CPhoenixSmallActor_Reborn_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((int)p_obj[0]);
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteBool((bool)p_obj[2]);
    }
    /// <summary>
    /// For example, {4, origin value 1, true} comes back as the three-element array {4,
    /// (ESpawnOrigin)1, true}. Because result[1] is typed as the enum, handlers that expect an int
    /// there would need a cast.
    /// </summary>
    private static System.Object[] CPhoenixSmallActor_Reborn_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[3];
        result[0] = p_bs.ReadInt32();
        // As in Born, the int read from the stream is converted to the enum without any range
        // check.
        result[1] = (ESpawnOrigin)p_bs.ReadInt32();
        result[2] = p_bs.ReadBool();
        return result;
    }
    private static void CPhoenixSmallActor_Reborn_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Reborn returns nothing, so no bits are read.
    /// </summary>
    private static System.Object CPhoenixSmallActor_Reborn_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The in-possessed event carries no data for this actor either.
    /// </summary>
    private static void CPhoenixSmallActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty, non-null argument array.
    /// </summary>
    private static System.Object[] CPhoenixSmallActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CPhoenixSmallActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CPhoenixSmallActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// No arguments, so the writer is empty.
    /// </summary>
    private static void CPhoenixSmallActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result, paired with the empty writer above.
    /// </summary>
    private static System.Object[] CPhoenixSmallActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CPhoenixSmallActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CPhoenixSmallActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The command is encoded through CStaticSerializer with the caller's stack, in the same layout
    /// as the other ExternalExecute writers.
    /// </summary>
    private static void CPhoenixSmallActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Decodes one DTO and casts it to CBaseCmd; the cast throws if the decoded object is not a
    /// command.
    /// </summary>
    private static System.Object[] CPhoenixSmallActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// The bool result is unboxed before writing; a null result throws NullReferenceException.
    /// </summary>
    private static void CPhoenixSmallActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back exactly one bool, in step with the WriteBool above.
    /// </summary>
    private static System.Object CPhoenixSmallActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// Element 0 must be a boxed float; any other boxed numeric type throws on unboxing.
    /// </summary>
    private static void CPhoenixSmallActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reads the single Single written above into a one-element array.
    /// </summary>
    private static System.Object[] CPhoenixSmallActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    private static void CPhoenixSmallActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// No reply value, so null is returned and nothing is read.
    /// </summary>
    private static System.Object CPhoenixSmallActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The ranged enemy's in-possessed event has no arguments, so nothing is written.
    /// </summary>
    private static void CRangedEnemyActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array, which keeps the argument count at zero for the receiving side.
    /// </summary>
    private static System.Object[] CRangedEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CRangedEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CRangedEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The out-possessed event for the ranged enemy writes no data.
    /// </summary>
    private static void CRangedEnemyActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result, paired with the empty writer above.
    /// </summary>
    private static System.Object[] CRangedEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CRangedEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CRangedEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Writes the command through the shared DTO path. A non-CBaseCmd element throws
    /// InvalidCastException before anything reaches the stream.
    /// </summary>
    private static void CRangedEnemyActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Reads back the command; the cast to CBaseCmd throws if the stream holds another DTO subtype.
    /// </summary>
    private static System.Object[] CRangedEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// The single bool result is written after unboxing; a non-bool value throws.
    /// </summary>
    private static void CRangedEnemyActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back the bool that the return writer above put on the stream.
    /// </summary>
    private static System.Object CRangedEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// The float argument is written as one Single; a boxed double or int in element 0 throws on
    /// unboxing.
    /// </summary>
    private static void CRangedEnemyActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reads one float back into a one-element argument array.
    /// </summary>
    private static System.Object[] CRangedEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    private static void CRangedEnemyActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// The scale RPC has no result, so null is returned without reading.
    /// </summary>
    private static System.Object CRangedEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The skeleton archer's in-possessed event carries no arguments.
    /// </summary>
    private static void CSkeletonArcherActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array rather than null.
    /// </summary>
    private static System.Object[] CSkeletonArcherActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSkeletonArcherActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSkeletonArcherActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// No argument data for the out-possessed event.
    /// </summary>
    private static void CSkeletonArcherActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array, paired with the empty writer above.
    /// </summary>
    private static System.Object[] CSkeletonArcherActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSkeletonArcherActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSkeletonArcherActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Encodes the command argument with the same DTO layout and shared stack as the other
    /// ExternalExecute writers.
    /// </summary>
    private static void CSkeletonArcherActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// The decoded DTO must be a CBaseCmd, or the cast throws InvalidCastException.
    /// </summary>
    private static System.Object[] CSkeletonArcherActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// Unboxes and writes the bool result; a null result throws before any write.
    /// </summary>
    private static void CSkeletonArcherActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back exactly one bool, in step with the return writer above.
    /// </summary>
    private static System.Object CSkeletonArcherActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// Writes one Single; element 0 must be a boxed float.
    /// </summary>
    private static void CSkeletonArcherActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reads the float back into a one-element array.
    /// </summary>
    private static System.Object[] CSkeletonArcherActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    private static void CSkeletonArcherActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSkeletonArcherActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The special enemy's in-possessed event has no arguments, so the stream is left untouched.
    /// </summary>
    private static void CSpecialEnemyActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty, non-null argument array.
    /// </summary>
    private static System.Object[] CSpecialEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSpecialEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSpecialEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// No data is written for the out-possessed event.
    /// </summary>
    private static void CSpecialEnemyActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result, paired with the empty writer above.
    /// </summary>
    private static System.Object[] CSpecialEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSpecialEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSpecialEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The command goes through the shared DTO serializer, with p_stack handed on unchanged.
    /// </summary>
    private static void CSpecialEnemyActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Casts the decoded DTO to CBaseCmd; any other subtype throws.
    /// </summary>
    private static System.Object[] CSpecialEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// The bool result is unboxed and written; a null or non-bool value throws.
    /// </summary>
    private static void CSpecialEnemyActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back the one bool written by the return writer above.
    /// </summary>
    private static System.Object CSpecialEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = p_bs.ReadBool();
        return result;
    }

    /// <summary>
    /// Element 0 must be a boxed float, or unboxing throws InvalidCastException.
    /// </summary>
    private static void CSpecialEnemyActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reads exactly one Single, matching the single write above.
    /// </summary>
    private static System.Object[] CSpecialEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = p_bs.ReadSingle();
        return result;
    }
    private static void CSpecialEnemyActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// The scale RPC has no result, so null is returned.
    /// </summary>
    private static System.Object CSpecialEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// The spectre's in-possessed event has no arguments, so nothing is written.
    /// </summary>
    private static void CSpectreActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array so that the argument count reads as zero.
    /// </summary>
    private static System.Object[] CSpectreActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSpectreActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSpectreActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// No data is written for the spectre's out-possessed event.
    /// </summary>
    private static void CSpectreActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result, paired with the empty writer above.
    /// </summary>
    private static System.Object[] CSpectreActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[0];
        return result;
    }
    private static void CSpectreActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    private static System.Object CSpectreActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object result = null;
        return result;
    }

    /// <summary>
    /// Writes the spectre's command argument with the same DTO encoding and shared stack as every
    /// other ExternalExecute writer.
    /// </summary>
    private static void CSpectreActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Decodes the command; the cast throws if the DTO read from the stream is not a CBaseCmd.
    /// </summary>
    private static System.Object[] CSpectreActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] result = new System.Object[1];
        result[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return result;
    }
    /// <summary>
    /// Writes the bool result of the spectre's execute call. Unboxing throws NullReferenceException
    /// on null and InvalidCastException on any non-bool value, so the result must be a boxed bool.
    /// </summary>
    private static void CSpectreActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
}

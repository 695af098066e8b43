/*
 * Converts the arguments and return values of networked calls to and from a CCriticalBitStream,
 * with one group of static methods per call: Serialization writes an object[] of arguments,
 * Deserialization reads them into a new object[], ReturnSerialization writes a result and
 * ReturnDeserialization reads it. Each reader must consume exactly the types, in exactly the
 * order, its writer produced, since nothing in the stream marks types or boundaries. GameObject
 * references and CBaseDTO commands also pass through the shared Stack of NetworkViewID, while
 * plain values use only the bit stream. Calls without arguments or results move no data.
 */
using System;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads one bool from p_bs and hands it back boxed as an object, so the caller must unbox it
    /// to bool. p_stack is not touched; the result is a single value on the bit stream, matching
    /// the bool that the ExternalExecute return writers below put there.
    /// </summary>
    private static System.Object CBeholderRangedCreepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = p_bs.ReadBool();
        return __result;
    }
    /// <summary>
    /// RPCMultiplyScale carries one float argument. The (System.Single) cast is an unboxing
    /// conversion, so p_obj[0] must hold a boxed float exactly: a boxed 2 (int) or 2.0 (double)
    /// throws InvalidCastException rather than converting, and a null element throws
    /// NullReferenceException. An empty p_obj throws IndexOutOfRangeException.
    /// </summary>
    private static void CBeholderRangedCreepActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((System.Single)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the single float back and places it at index 0, the same slot the writer took it from,
    /// so the receiver sees a one-element array shaped like the sender's.
    /// </summary>
    private static System.Object[] CBeholderRangedCreepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// RPCMultiplyScale has no result to send, so nothing is written; the return message
    /// contributes zero bits for this call.
    /// </summary>
    private static void CBeholderRangedCreepActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null as the result of a call with no return value, and reads nothing, so the stream
    /// position is left where it was for whatever is read next.
    /// </summary>
    private static System.Object CBeholderRangedCreepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// StopRPC sends a string followed by a float. The string's encoding is chosen by
    /// CStaticSerializer, and the float is written immediately after it, so the reader has to
    /// consume the whole string before it can reach the float.
    /// </summary>
    private static void CBeholderRangedCreepAnimationEngine_StopRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)1]);
    }
    /// <summary>
    /// The array initializer evaluates its elements left to right, which is what makes reading the
    /// string before the float happen in the same order the writer used; moving the two entries
    /// would read string bytes as a float.
    /// </summary>
    private static System.Object[] CBeholderRangedCreepAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// No result for StopRPC, so nothing is written.
    /// </summary>
    private static void CBeholderRangedCreepAnimationEngine_StopRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always yields null and consumes no bits.
    /// </summary>
    private static System.Object CBeholderRangedCreepAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// PlayRpc sends four values in a fixed order: a string, an int, then two floats. For example,
    /// arguments ("Walk", mode, 1.5f, 0.3f) go out as string, int, 1.5f, 0.3f; swapping the two
    /// float writes here or in the reader would not fail, it would silently exchange the values,
    /// because both slots have the same type.
    /// </summary>
    private static void CBeholderRangedCreepAnimationEngine_PlayRpc_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        // p_obj[1] is expected to hold a boxed UnityEngine.PlayMode; the CLR allows unboxing a
        // boxed enum straight to its underlying type, so this works as long as that type is Int32.
        // A value boxed as a different integer type throws InvalidCastException.
        p_bs.WriteInt32((System.Int32)p_obj[(Int32)1]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)2]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)3]);
    }
    /// <summary>
    /// Mirrors the writer: string, int, float, float, read left to right by the initializer. The
    /// int is cast back to UnityEngine.PlayMode without any range check, since C# enum casts accept
    /// any integer, so an unknown number arrives as an unnamed PlayMode value.
    /// </summary>
    private static System.Object[] CBeholderRangedCreepAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            (UnityEngine.PlayMode)p_bs.ReadInt32(),
            p_bs.ReadSingle(),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// PlayRpc returns nothing, so no bits are written for its result.
    /// </summary>
    private static void CBeholderRangedCreepAnimationEngine_PlayRpc_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always yields null; the bit stream is not advanced.
    /// </summary>
    private static System.Object CBeholderRangedCreepAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCRaiseInPossessedEvent has no arguments, so nothing at all goes into p_bs or p_stack for
    /// it.
    /// </summary>
    private static void CBeholderTankCreepActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns a zero-length array rather than null, so code that checks Length or iterates the
    /// arguments sees an empty call instead of a null reference.
    /// </summary>
    private static System.Object[] CBeholderTankCreepActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result is written for this call.
    /// </summary>
    private static void CBeholderTankCreepActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null; nothing is read.
    /// </summary>
    private static System.Object CBeholderTankCreepActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// No arguments: the writer is empty, like the RaiseInPossessedEvent one above.
    /// </summary>
    private static void CBeholderTankCreepActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array, not null, for the argument-free call.
    /// </summary>
    private static System.Object[] CBeholderTankCreepActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result is written.
    /// </summary>
    private static void CBeholderTankCreepActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null; the stream is not advanced.
    /// </summary>
    private static System.Object CBeholderTankCreepActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// ExternalExecute passes one command. The element is first cast to CBaseCmd, which throws
    /// InvalidCastException if it holds some other type, and then to CBaseDTO for the shared
    /// serializer. Unlike the plain-value writers, this one gives CStaticSerializer both p_bs and
    /// p_stack, so part of a command's data may travel on the stack.
    /// </summary>
    private static void CBeholderTankCreepActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[(Int32)0], p_bs, p_stack);
    }
    /// <summary>
    /// Decodes a CBaseDTO from the same pair of bit stream and stack and casts it to CBaseCmd; if
    /// the decoded object is a CBaseDTO that is not a CBaseCmd, the cast throws
    /// InvalidCastException here.
    /// </summary>
    private static System.Object[] CBeholderTankCreepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
        };
        return __result;
    }
    /// <summary>
    /// ExternalExecute returns a bool. p_obj must be a boxed bool; a null result throws
    /// NullReferenceException on unboxing, and any other boxed type throws InvalidCastException.
    /// </summary>
    private static void CBeholderTankCreepActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj);
    }
    /// <summary>
    /// Reads back the one bool written by the matching return writer and returns it boxed.
    /// </summary>
    private static System.Object CBeholderTankCreepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = p_bs.ReadBool();
        return __result;
    }
    /// <summary>
    /// Same one-float layout as the ranged creep's RPCMultiplyScale; the same exact-float unboxing
    /// rule applies to p_obj[0].
    /// </summary>
    private static void CBeholderTankCreepActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((System.Single)p_obj[(Int32)0]);
    }
    /// <summary>
    /// One float read into index 0.
    /// </summary>
    private static System.Object[] CBeholderTankCreepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// No result, so nothing is written.
    /// </summary>
    private static void CBeholderTankCreepActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null; nothing read.
    /// </summary>
    private static System.Object CBeholderTankCreepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// No arguments, so nothing is written.
    /// </summary>
    private static void CBeholderActor_RPCRaiseInPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array for the argument-free call.
    /// </summary>
    private static System.Object[] CBeholderActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// Nothing written for the absent result.
    /// </summary>
    private static void CBeholderActor_RPCRaiseInPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CBeholderActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// No arguments, nothing written.
    /// </summary>
    private static void CBeholderActor_RPCRaiseOutPossessedEvent_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array, never null.
    /// </summary>
    private static System.Object[] CBeholderActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result to write.
    /// </summary>
    private static void CBeholderActor_RPCRaiseOutPossessedEvent_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null; the stream position is unchanged.
    /// </summary>
    private static System.Object CBeholderActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// Same command path as the tank creep's ExternalExecute: cast to CBaseCmd, then to CBaseDTO,
    /// serialized over both p_bs and p_stack.
    /// </summary>
    private static void CBeholderActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[(Int32)0], p_bs, p_stack);
    }
    /// <summary>
    /// Decodes the command from p_bs and p_stack; a decoded DTO that is not a CBaseCmd makes the
    /// cast throw.
    /// </summary>
    private static System.Object[] CBeholderActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
        };
        return __result;
    }
    /// <summary>
    /// Writes the bool result; p_obj must be a boxed bool, not null.
    /// </summary>
    private static void CBeholderActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj);
    }
    /// <summary>
    /// Reads the one bool result and returns it boxed.
    /// </summary>
    private static System.Object CBeholderActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = p_bs.ReadBool();
        return __result;
    }
    /// <summary>
    /// One float argument, same layout and unboxing rule as the other RPCMultiplyScale writers.
    /// </summary>
    private static void CBeholderActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((System.Single)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the float into index 0.
    /// </summary>
    private static System.Object[] CBeholderActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CBeholderActor_RPCMultiplyScale_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CBeholderActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// String then float, the same two-value layout as the ranged creep's StopRPC; the order must
    /// match the reader below.
    /// </summary>
    private static void CBeholderAnimationEngine_StopRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)1]);
    }
    /// <summary>
    /// Reads string then float; the initializer's left-to-right evaluation keeps that order.
    /// </summary>
    private static System.Object[] CBeholderAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written for the absent result.
    /// </summary>
    private static void CBeholderAnimationEngine_StopRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CBeholderAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// Same four-value layout as the ranged creep's PlayRpc: string, int from the boxed PlayMode,
    /// float, float.
    /// </summary>
    private static void CBeholderAnimationEngine_PlayRpc_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        p_bs.WriteInt32((System.Int32)p_obj[(Int32)1]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)2]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)3]);
    }
    /// <summary>
    /// Reads string, int converted to PlayMode without range checking, then the two floats, all in
    /// the writer's order.
    /// </summary>
    private static System.Object[] CBeholderAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            (UnityEngine.PlayMode)p_bs.ReadInt32(),
            p_bs.ReadSingle(),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CBeholderAnimationEngine_PlayRpc_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CBeholderAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// StopRPC for this engine uses the same string-then-float layout as the other animation
    /// engines.
    /// </summary>
    private static void CTreantAxeAnimationEngine_StopRPC_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)1]);
    }
    /// <summary>
    /// String read first, then the float, matching the writer.
    /// </summary>
    private static System.Object[] CTreantAxeAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CTreantAxeAnimationEngine_StopRPC_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// String, int from the boxed PlayMode, float, float; the int unboxing requires p_obj[1] to be
    /// a PlayMode or an int boxed as such.
    /// </summary>
    private static void CTreantAxeAnimationEngine_PlayRpc_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((System.String)p_obj[(Int32)0], p_bs);
        p_bs.WriteInt32((System.Int32)p_obj[(Int32)1]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)2]);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)3]);
    }
    /// <summary>
    /// Reads the four values in writer order and casts the int back to PlayMode unchecked.
    /// </summary>
    private static System.Object[] CTreantAxeAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeString(p_bs),
            (UnityEngine.PlayMode)p_bs.ReadInt32(),
            p_bs.ReadSingle(),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written for the absent result.
    /// </summary>
    private static void CTreantAxeAnimationEngine_PlayRpc_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCEnemyBecameVisible has no arguments and writes nothing.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCEnemyBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array for the argument-free call.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCEnemyBecameInvinsible has no arguments and writes nothing.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCEnemyBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCFlyWeapon has no arguments and writes nothing.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCFlyWeapon_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array, not null.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCFlyWeapon_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// ToggleHUD sends one bool; p_obj[0] must be a boxed bool, and null throws
    /// NullReferenceException on unboxing.
    /// </summary>
    private static void CTreantAxeEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the one bool into index 0.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadBool()
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// DMHatToggle sends one bool, with the same unboxing rule as ToggleHUD.
    /// </summary>
    private static void CTreantAxeEffectEngine_DMHatToggle_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the bool into index 0.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadBool()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CTreantAxeEffectEngine_DMHatToggle_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// The GameObject argument is handed to CStaticSerializer together with p_stack only; p_bs is
    /// not passed, so the bit stream gets no bits for this argument. The cast is a reference cast:
    /// a null element stays null, and a non-GameObject throws InvalidCastException.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCSetProjectorVariable_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[(Int32)0], p_stack);
    }
    /// <summary>
    /// Rebuilds the GameObject from p_stack alone, mirroring the writer, so the bit stream is left
    /// untouched by this call's arguments.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            CStaticSerializer.DeserializeGameObject(p_stack)
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCSetProjectorVariable_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// ToggleDMProjector sends one bool; p_obj[0] must be a boxed bool.
    /// </summary>
    private static void CTreantAxeEffectEngine_ToggleDMProjector_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the bool into index 0.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadBool()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CTreantAxeEffectEngine_ToggleDMProjector_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// Sends a colour and then a float. The colour is unboxed as UnityEngine.Color and then
    /// implicitly converted to Vector4, mapping r, g, b, a to x, y, z, w; for example Color(1, 0.5,
    /// 0, 1) is written as the four floats 1, 0.5, 0, 1, followed by the float from p_obj[1].
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((UnityEngine.Color) p_obj[(Int32)0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[(Int32)1]);
    }
    /// <summary>
    /// Reads the four components first and converts the Vector4 back to Color with the same
    /// component mapping, then reads the trailing float; the initializer's left-to-right order
    /// keeps this aligned with the writer.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs),
            p_bs.ReadSingle()
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCVanishMesh sends one bool; the element must be a boxed bool.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the bool into index 0.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadBool()
        };
        return __result;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCReapearMesh sends one bool, laid out like RPCVanishMesh.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[(Int32)0]);
    }
    /// <summary>
    /// Reads the bool into index 0.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            p_bs.ReadBool()
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCBecameVisible has no arguments and writes nothing.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array for the argument-free call.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// RPCBecameInvinsible has no arguments and writes nothing.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array, not null.
    /// </summary>
    private static System.Object[] CTreantAxeEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
        };
        return __result;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CTreantAxeEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null; nothing read.
    /// </summary>
    private static System.Object CTreantAxeEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = null;
        return __result;
    }
    /// <summary>
    /// Command argument cast to CBaseCmd and then CBaseDTO and written over both p_bs and p_stack,
    /// as in the other ExternalExecute writers; a non-CBaseCmd element throws InvalidCastException.
    /// </summary>
    private static void CTreantAxeProjectileActor_ExternalExecute_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[(Int32)0], p_bs, p_stack);
    }
    /// <summary>
    /// Decodes a CBaseDTO from p_bs and p_stack and casts it to CBaseCmd, throwing if the decoded
    /// type is not a command.
    /// </summary>
    private static System.Object[] CTreantAxeProjectileActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object[] __result = new System.Object[]
        {
            (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)
        };
        return __result;
    }
    /// <summary>
    /// Writes the bool result; p_obj must be a boxed bool.
    /// </summary>
    private static void CTreantAxeProjectileActor_ExternalExecute_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj);
    }
    /// <summary>
    /// Reads the one bool result and returns it boxed.
    /// </summary>
    private static System.Object CTreantAxeProjectileActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        System.Object __result = p_bs.ReadBool();
        return __result;
    }
    /// <summary>
    /// One float argument; p_obj[0] must be a boxed float exactly, as with every RPCMultiplyScale
    /// writer here.
    /// </summary>
    private static void CTreantAxeProjectileActor_RPCMultiplyScale_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((System.Single)p_obj[(Int32)0]);
    }
}

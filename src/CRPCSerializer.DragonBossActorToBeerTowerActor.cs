/*
 * Converts the arguments and results of networked remote calls to and from a CCriticalBitStream.
 * Each remote method gets four static methods, grouped in regions by the class that owns it. The
 * _Serialization method writes the object[] argument list, and the matching _Deserialization
 * method reads the same fields back in the same order into a new object[], so the two must always
 * be edited together. The _ReturnSerialization and _ReturnDeserialization pair does the same for
 * the call's result. Primitive values use the bit stream's own read and write methods, while
 * strings, vectors, game objects, components and commands go through CStaticSerializer, with the
 * shared Stack<NetworkViewID> threaded through every method for the helpers that use it.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    #region CDragonBossActor
    /// <summary>
    /// The remote call returns nothing, so no bits are written for its result. The matching reader
    /// below reads nothing and yields null, which keeps writer and reader at the same stream
    /// position.
    /// </summary>
    static void CDragonBossActor_RPCRaiseInPossessedEvent_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without touching the stream, matching the empty return writer above. Reading
    /// here would consume bits that were never written and shift whatever follows in the stream.
    /// </summary>
    static object CDragonBossActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// This call takes no arguments, so nothing is written and p_obj is never indexed; its length
    /// does not matter here.
    /// </summary>
    static void CDragonBossActor_RPCRaiseOutPossessedEvent_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty array rather than null, so the received argument count is zero.
    /// </summary>
    static object[] CDragonBossActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[0];
        return l_result;
    }

    /// <summary>
    /// Empty result writer, same as the in-possessed event above: a void call puts no result bits
    /// on the stream.
    /// </summary>
    static void CDragonBossActor_RPCRaiseOutPossessedEvent_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null and leaves the stream position unchanged, pairing with the empty writer above.
    /// </summary>
    static object CDragonBossActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// Sends the single command argument through its CBaseDTO base type, so CStaticSerializer
    /// handles it like any other DTO and gets both the stream and the stack. p_obj[0] must be a
    /// CBaseCmd or the cast throws InvalidCastException; a null element passes both reference casts
    /// as null.
    /// </summary>
    static void CDragonBossActor_ExternalExecute_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Reads the DTO written by the method above and casts it back to CBaseCmd. If the DTO that
    /// arrives is not a command, the cast throws InvalidCastException instead of yielding a
    /// wrong-typed argument.
    /// </summary>
    static object[] CDragonBossActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Unlike the void calls in this file, ExternalExecute has a bool result, so its reply takes up
    /// a value on the stream. p_obj must be a boxed bool; unboxing a null result throws
    /// NullReferenceException.
    /// </summary>
    static void CDragonBossActor_ExternalExecute_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }

    /// <summary>
    /// Reads back the one bool written by the return writer above and boxes it as object for the
    /// untyped return path.
    /// </summary>
    static object CDragonBossActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = p_bs.ReadBool();
        return l_result;
    }

    /// <summary>
    /// The scale factor goes as a single float. p_obj[0] must hold a boxed float exactly: unboxing
    /// a boxed double or int to float throws InvalidCastException, so a caller passing 2 instead of
    /// 2f fails here.
    /// </summary>
    static void CDragonBossActor_RPCMultiplyScale_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }

    /// <summary>
    /// Reads the one float back into slot 0, the same slot the writer took it from.
    /// </summary>
    static object[] CDragonBossActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// The scale call returns nothing, so no result bits are written.
    /// </summary>
    static void CDragonBossActor_RPCMultiplyScale_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null with no read, matching the empty writer above.
    /// </summary>
    static object CDragonBossActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CDragonBossActor

    #region CDragonBossAnimationEngine
    /// <summary>
    /// Writes the string first and the float second. The reader takes them in that same order, so
    /// reordering either side would make every later field misread.
    /// </summary>
    static void CDragonBossAnimationEngine_StopRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the string, then the float, into slots 0 and 1, mirroring the writer's order.
    /// </summary>
    static object[] CDragonBossAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[2];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        l_result[1] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDragonBossAnimationEngine_StopRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read, pairing with the empty writer above.
    /// </summary>
    static object CDragonBossAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// Four fields in a fixed order: string, play mode as a 32-bit integer, then two floats. The
    /// mode element is unboxed as int, and each float slot must hold a boxed float.
    /// </summary>
    static void CDragonBossAnimationEngine_PlayRpc_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }

    /// <summary>
    /// Reads the four fields back in the same order they were written: string, integer mode, float,
    /// float.
    /// </summary>
    static object[] CDragonBossAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[4];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        // Casts the integer back to PlayMode so the receiver gets the enum type, not a plain int.
        // An integer with no named PlayMode value still casts without error, since C# enum casts
        // do not validate.
        l_result[1] = (PlayMode)p_bs.ReadInt32();
        l_result[2] = p_bs.ReadSingle();
        l_result[3] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDragonBossAnimationEngine_PlayRpc_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result with no read, paired with the empty writer above.
    /// </summary>
    static object CDragonBossAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CDragonBossAnimationEngine

    #region CDragonBossStaffAnimationEngine
    /// <summary>
    /// Same layout as the other animation engine's StopRPC: string, then float.
    /// </summary>
    static void CDragonBossStaffAnimationEngine_StopRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads string then float into slots 0 and 1, in writer order.
    /// </summary>
    static object[] CDragonBossStaffAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[2];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        l_result[1] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: nothing written for the result.
    /// </summary>
    static void CDragonBossStaffAnimationEngine_StopRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDragonBossStaffAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// Same four-field layout as the other animation engine's PlayRpc: string, mode as int, two
    /// floats.
    /// </summary>
    static void CDragonBossStaffAnimationEngine_PlayRpc_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }

    /// <summary>
    /// Reads the four fields in the order the writer above used.
    /// </summary>
    static object[] CDragonBossStaffAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[4];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        // The integer is cast back to PlayMode, unchecked, as in the other animation engine's
        // reader.
        l_result[1] = (PlayMode)p_bs.ReadInt32();
        l_result[2] = p_bs.ReadSingle();
        l_result[3] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: nothing written for the result.
    /// </summary>
    static void CDragonBossStaffAnimationEngine_PlayRpc_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDragonBossStaffAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CDragonBossStaffAnimationEngine

    #region CDragonHeavenTool
    /// <summary>
    /// Writes an int then a float. The int is read back as a plain int, with no enum conversion.
    /// </summary>
    static void CDragonHeavenTool_UpdateTiles_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((int)p_obj[0]);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the int into slot 0 and the float into slot 1, matching the writer.
    /// </summary>
    static object[] CDragonHeavenTool_UpdateTiles_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[2];
        l_result[0] = p_bs.ReadInt32();
        l_result[1] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDragonHeavenTool_UpdateTiles_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDragonHeavenTool_UpdateTiles_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// The game object helper gets only p_stack, not the stream, so the float is the only value
    /// this method writes to the stream itself. The reader must take the object from the stack and
    /// the float from the stream.
    /// </summary>
    static void CDragonHeavenTool_LightUpSafeHaven_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Takes the game object from the stack, which does not depend on the stream position, then
    /// reads the float from the stream.
    /// </summary>
    static object[] CDragonHeavenTool_LightUpSafeHaven_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[2];
        l_result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        l_result[1] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDragonHeavenTool_LightUpSafeHaven_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDragonHeavenTool_LightUpSafeHaven_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CDragonHeavenTool

    #region CDragonShieldActor
    /// <summary>
    /// Same layout as the dragon boss's ExternalExecute: one command sent as a DTO, with a bool
    /// reply.
    /// </summary>
    static void CDragonShieldActor_ExternalExecute_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts the received DTO back to CBaseCmd; a DTO that is not a command throws
    /// InvalidCastException.
    /// </summary>
    static object[] CDragonShieldActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Boxed bool result; a null p_obj throws NullReferenceException on unboxing.
    /// </summary>
    static void CDragonShieldActor_ExternalExecute_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }

    /// <summary>
    /// Reads the one bool written by the return writer above.
    /// </summary>
    static object CDragonShieldActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = p_bs.ReadBool();
        return l_result;
    }

    /// <summary>
    /// A single float scale factor; the element must be a boxed float, not a double or int.
    /// </summary>
    static void CDragonShieldActor_RPCMultiplyScale_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }

    /// <summary>
    /// Reads the float back into slot 0.
    /// </summary>
    static object[] CDragonShieldActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDragonShieldActor_RPCMultiplyScale_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDragonShieldActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CDragonShieldActor

    #region CGPDragonShield
    /// <summary>
    /// Shield life goes as one 32-bit integer. There is no range check here, so negative or very
    /// large values pass unchanged.
    /// </summary>
    static void CGPDragonShield_RPCSetShieldLife_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((int)p_obj[0]);
    }

    /// <summary>
    /// Reads the integer back as a plain int into slot 0.
    /// </summary>
    static object[] CGPDragonShield_RPCSetShieldLife_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = p_bs.ReadInt32();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CGPDragonShield_RPCSetShieldLife_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CGPDragonShield_RPCSetShieldLife_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CGPDragonShield

    #region CSelfishDenActor
    /// <summary>
    /// The actor is sent through the CCriticalComponent path, which gets both the stream and the
    /// stack. p_obj[0] must be a CActor or the first cast throws.
    /// </summary>
    static void CSelfishDenActor_SitActorRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts the received component back to CActor; a component of another type throws
    /// InvalidCastException.
    /// </summary>
    static object[] CSelfishDenActor_SitActorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CSelfishDenActor_SitActorRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CSelfishDenActor_SitActorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// Three fields: the actor, then two Vector3 values. The reader takes the vectors in the same
    /// order, so swapping them on one side would silently swap their meaning on the other without
    /// any error.
    /// </summary>
    static void CSelfishDenActor_UnsitActorRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
        CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
        CStaticSerializer.SerializeVector3((Vector3)p_obj[2], p_bs);
    }

    /// <summary>
    /// Reads the actor component, then the two vectors, into slots 0 to 2 in writer order.
    /// </summary>
    static object[] CSelfishDenActor_UnsitActorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[3];
        l_result[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        l_result[1] = CStaticSerializer.DeserializeVector3(p_bs);
        l_result[2] = CStaticSerializer.DeserializeVector3(p_bs);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CSelfishDenActor_UnsitActorRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CSelfishDenActor_UnsitActorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// Same command-as-DTO layout as the other ExternalExecute entries in this file.
    /// </summary>
    static void CSelfishDenActor_ExternalExecute_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts back to CBaseCmd; a DTO that is not a command throws.
    /// </summary>
    static object[] CSelfishDenActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Bool result; p_obj must be a non-null boxed bool.
    /// </summary>
    static void CSelfishDenActor_ExternalExecute_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }

    /// <summary>
    /// Reads the bool reply written above.
    /// </summary>
    static object CSelfishDenActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = p_bs.ReadBool();
        return l_result;
    }

    /// <summary>
    /// A single float scale factor, with the same boxed-float requirement as the other scale calls.
    /// </summary>
    static void CSelfishDenActor_RPCMultiplyScale_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }

    /// <summary>
    /// Reads the float into slot 0.
    /// </summary>
    static object[] CSelfishDenActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = p_bs.ReadSingle();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CSelfishDenActor_RPCMultiplyScale_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CSelfishDenActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CSelfishDenActor

    #region CProceduralGarden
    /// <summary>
    /// Only a game object reference is sent, and its helper is given the stack but not the stream,
    /// so this method writes nothing to p_bs itself.
    /// </summary>
    static void CProceduralGarden_RPCDestroyObject_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }

    /// <summary>
    /// Takes the object from the stack and does not read from p_bs.
    /// </summary>
    static object[] CProceduralGarden_RPCDestroyObject_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CProceduralGarden_RPCDestroyObject_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CProceduralGarden_RPCDestroyObject_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CProceduralGarden

    #region CEliteBar
    /// <summary>
    /// Sends a string, then an actor component, then the elite type as an int. The reader takes the
    /// fields strictly in sequence, so this order must match on both sides.
    /// </summary>
    static void CEliteBar_SetEliteNameRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[1], p_bs, p_stack);
        p_bs.WriteInt32((int)p_obj[2]);
    }

    /// <summary>
    /// Reads string, actor and type into slots 0 to 2 in writer order.
    /// </summary>
    static object[] CEliteBar_SetEliteNameRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[3];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        l_result[1] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        // Converts the integer back to EEliteType without validation, so an unnamed value still
        // casts.
        l_result[2] = (EEliteType)p_bs.ReadInt32();
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CEliteBar_SetEliteNameRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CEliteBar_SetEliteNameRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CEliteBar

    #region CHUDPlayers

    /// <summary>
    /// The hero goes through the component path; p_obj[0] must be a CHeroActor, a narrower type
    /// than the CActor used by other entries here.
    /// </summary>
    static void CHUDPlayers_CreateHUD_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CHeroActor)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts the received component back to CHeroActor; any other component type throws
    /// InvalidCastException.
    /// </summary>
    static object[] CHUDPlayers_CreateHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CHUDPlayers_CreateHUD_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CHUDPlayers_CreateHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CHUDPlayers

    #region CPlayerHUD
    /// <summary>
    /// A single string argument, delegated to CStaticSerializer.
    /// </summary>
    static void CPlayerHUD_SetNameRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
    }

    /// <summary>
    /// Reads the string back into slot 0.
    /// </summary>
    static object[] CPlayerHUD_SetNameRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = CStaticSerializer.DeserializeString(p_bs);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CPlayerHUD_SetNameRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CPlayerHUD_SetNameRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }
    
    /// <summary>
    /// Same hero-component layout as CreateHUD: p_obj[0] must be a CHeroActor.
    /// </summary>
    static void CPlayerHUD_SetActorRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CHeroActor)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts back to CHeroActor; a component of another type throws.
    /// </summary>
    static object[] CPlayerHUD_SetActorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CPlayerHUD_SetActorRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CPlayerHUD_SetActorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// The parent is a CHUDPlayers component, sent through the same component path as the actors.
    /// </summary>
    static void CPlayerHUD_SetParentRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CHUDPlayers)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts the received component back to CHUDPlayers, throwing if it is another type.
    /// </summary>
    static object[] CPlayerHUD_SetParentRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CHUDPlayers)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CPlayerHUD_SetParentRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CPlayerHUD_SetParentRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    /// <summary>
    /// No arguments: nothing is written and p_obj is not indexed.
    /// </summary>
    static void CPlayerHUD_DestroyRPC_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// An empty array, not null, so the argument count is zero.
    /// </summary>
    static object[] CPlayerHUD_DestroyRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[0];
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CPlayerHUD_DestroyRPC_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CPlayerHUD_DestroyRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CPlayerHUD

    #region CProjectileControl

    /// <summary>
    /// No arguments: nothing is written and p_obj is not read.
    /// </summary>
    static void CProjectileControl_CreateView_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty argument array.
    /// </summary>
    static object[] CProjectileControl_CreateView_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[0];
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CProjectileControl_CreateView_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CProjectileControl_CreateView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }

    #endregion CProjectileControl

    #region CDMSpellBubbleShield
    /// <summary>
    /// A single game object, passed to a helper that gets only the stack; this method writes
    /// nothing to the stream itself.
    /// </summary>
    static void CDMSpellBubbleShield_RPC_Activations_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }

    /// <summary>
    /// Takes the object from the stack and does not read the stream.
    /// </summary>
    static object[] CDMSpellBubbleShield_RPC_Activations_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CDMSpellBubbleShield_RPC_Activations_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CDMSpellBubbleShield_RPC_Activations_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }
    #endregion CDMSpellBubbleShield

    #region CBeerTowerActor
    /// <summary>
    /// Sends a game object by way of the stack, then a Vector3 by way of the stream. Because the
    /// object helper gets no stream, the vector is the only stream value this method writes.
    /// </summary>
    static void CBeerTowerActor_RPCSetForward_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
    }

    /// <summary>
    /// Takes the object from the stack, then reads the vector from the stream, matching the
    /// writer's order.
    /// </summary>
    static object[] CBeerTowerActor_RPCSetForward_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[2];
        l_result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        l_result[1] = CStaticSerializer.DeserializeVector3(p_bs);
        return l_result;
    }

    /// <summary>
    /// Void call: no result bits.
    /// </summary>
    static void CBeerTowerActor_RPCSetForward_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null result, no read.
    /// </summary>
    static object CBeerTowerActor_RPCSetForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = null;
        return l_result;
    }
    /// <summary>
    /// Same command-as-DTO layout as the other ExternalExecute entries: one argument out, a bool
    /// back.
    /// </summary>
    static void CBeerTowerActor_ExternalExecute_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Casts the received DTO back to CBaseCmd; a DTO that is not a command throws.
    /// </summary>
    static object[] CBeerTowerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_result = new object[1];
        l_result[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_result;
    }

    /// <summary>
    /// The result must be a non-null boxed bool, or unboxing throws.
    /// </summary>
    static void CBeerTowerActor_ExternalExecute_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }

    /// <summary>
    /// Reads the single bool reply written above.
    /// </summary>
    static object CBeerTowerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_result = p_bs.ReadBool();
        return l_result;
    }
    #endregion CBeerTowerActor
}

/*
 * Converts the arguments of networked remote calls to and from a wire form, with four static
 * methods for each call: one writes the caller's object[] of arguments, one rebuilds that array on
 * the receiving side, and two handle the call's return value. A writer and its reader must handle
 * the same items of the same types in the same order. The bit stream carries no type tags or
 * counts, so that shared order is the only thing keeping them in step. Plain values go into the
 * CCriticalBitStream, and GameObject references go through the Stack<NetworkViewID> via
 * CStaticSerializer. Every call here has an empty return writer and a return reader that yields
 * null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Return reader for the set-active call. It reads nothing from the bit stream or the stack and
    /// hands back null, which matches a return writer that puts nothing on the wire.
    /// </summary>
    private static object CPCGLevel___NetworkSetActive_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Nothing is consumed here, so data that a later reader expects is left in place in p_bs
        // and p_stack.
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Writes the two GameObject arguments of the parent call. Both go only onto p_stack and
    /// nothing is written to p_bs, so this message adds no bytes to the bit stream.
    /// </summary>
    private static void CPCGLevel___NetworkParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The explicit cast throws InvalidCastException if element 0 is a non-null object that is
        // not a GameObject. The same cast rule applies to every p_obj element in this class.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        // Element 1 is written second, and the reader below handles it second. Swapping these two
        // lines without changing the reader would swap the two objects on the receiving side.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);
    }
    /// <summary>
    /// Rebuilds the two-element argument array for the parent call by taking two GameObjects from
    /// p_stack, in the same sequence the writer used.
    /// </summary>
    private static object[] CPCGLevel___NetworkParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The array length of 2 must match the number of items the writer produced, so the
        // receiving side gets the same argument count.
        object[] args = new object[2];
        // DeserializeGameObject takes only the stack, which shows that the bit stream plays no
        // part in GameObject references.
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    /// <summary>
    /// The parent call's return value is never sent, because the body writes nothing whatever p_obj
    /// holds.
    /// </summary>
    private static void CPCGLevel___NetworkParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always yields null as the parent call's result, consuming no data.
    /// </summary>
    private static object CPCGLevel___NetworkParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Writes the set-position arguments as a GameObject, a Vector3 and a bool. The object goes
    /// onto p_stack, and the vector and flag go into p_bs in that order.
    /// </summary>
    private static void CPCGLevel___NetworkSetPosition_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Only this first item uses the stack. The other two share the bit stream, so their
        // relative order is the part that must match the reader.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        // The unboxing cast needs a boxed Vector3. A null element or a different boxed type throws
        // before anything is written.
        CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
        // The bool is written after the vector, so the reader must take the vector's data before
        // it reads this flag.
        p_bs.WriteBool((bool)p_obj[2]);
    }
    /// <summary>
    /// Rebuilds the three set-position arguments, reading the GameObject from the stack, then the
    /// Vector3, then the bool from the bit stream.
    /// </summary>
    private static object[] CPCGLevel___NetworkSetPosition_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[3];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        // The vector must be read before the bool, because reading the flag first would take bits
        // that belong to the vector and leave every later value out of place.
        args[1] = CStaticSerializer.DeserializeVector3(p_bs);
        // The bool is stored boxed in the object[] so it can be handed back as an untyped
        // argument.
        args[2] = p_bs.ReadBool();
        return args;
    }
    /// <summary>
    /// The set-position call has no return payload.
    /// </summary>
    private static void CPCGLevel___NetworkSetPosition_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CPCGLevel___NetworkSetPosition_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Writes the two arguments of this prop engine's stop call, a string followed by a float. Both
    /// go into p_bs, and the stack is not touched.
    /// </summary>
    private static void CBasicPropAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The string is written through CStaticSerializer rather than directly on the stream, so
        // its length and encoding rules come from that helper. The reader must use the matching
        // DeserializeString.
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        // The (float) unboxing needs a boxed float exactly. A boxed double or int in element 1
        // throws InvalidCastException.
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Reads the string and then the float back into a two-element array, in the order the stop
    /// writer used.
    /// </summary>
    private static object[] CBasicPropAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        // The string is read first because it was written first. The float that follows can only
        // be located once the string's data has been consumed.
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    /// <summary>
    /// Nothing is written for the prop stop call's result.
    /// </summary>
    private static void CBasicPropAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// The stop call's result on the receiving side is always null.
    /// </summary>
    private static object CBasicPropAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Writes the four arguments of the prop play call: a string, a PlayMode, and two floats, all
    /// into p_bs in that order.
    /// </summary>
    private static void CBasicPropAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        // The PlayMode enum travels as its underlying integer. For example, a value whose
        // underlying number is 1 goes out as the Int32 1, and the reader casts it back with
        // (PlayMode)1.
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        // The two floats are written in argument order, element 2 and then element 3. The reader
        // assigns them to the same indices, so they are not swapped on arrival.
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    /// <summary>
    /// Rebuilds the four-element play argument array from p_bs. Each read mirrors one write of the
    /// play writer above.
    /// </summary>
    private static object[] CBasicPropAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        // ReadInt32 is cast straight back to PlayMode without a range check, so any integer that
        // arrives becomes a PlayMode value, including one that is not a named member.
        args[1] = (PlayMode)p_bs.ReadInt32();
        // The first float belongs at index 2 and the second at index 3, which keeps the positional
        // meaning the caller gave them.
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CBasicPropAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBasicPropAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Berserker stop call, with the same layout as the other stop calls: a string and then a
    /// float, both in p_bs.
    /// </summary>
    private static void CBerserkerAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CBerserkerAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CBerserkerAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBerserkerAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Berserker play call, using the common play layout of a string, a PlayMode as Int32, and two
    /// floats.
    /// </summary>
    private static void CBerserkerAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        // The enum is written as a 32-bit integer, so each PlayMode costs four bytes' worth of
        // stream regardless of its value.
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CBerserkerAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        // The integer read here must come right after the string and before the two floats,
        // matching the writer's order.
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CBerserkerAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBerserkerAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Breeder stop call: a string then a float, with nothing written to the stack.
    /// </summary>
    private static void CBreederAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CBreederAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CBreederAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBreederAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Breeder play call, using the same four-item layout as the other play calls.
    /// </summary>
    private static void CBreederAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CBreederAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CBreederAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBreederAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// BreederMiniMe stop call, laid out as a string followed by a float.
    /// </summary>
    private static void CBreederMiniMeAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CBreederMiniMeAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CBreederMiniMeAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBreederMiniMeAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// BreederMiniMe play call: a string, a PlayMode as Int32, then two floats.
    /// </summary>
    private static void CBreederMiniMeAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CBreederMiniMeAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CBreederMiniMeAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CBreederMiniMeAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Chest stop call: a string then a float in p_bs.
    /// </summary>
    private static void CChestAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CChestAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CChestAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CChestAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Chest play call, in the shared play layout. Its reader below must keep the same four reads
    /// in the same order.
    /// </summary>
    private static void CChestAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CChestAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CChestAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CChestAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// DMBomb stop call: a string then a float.
    /// </summary>
    private static void CDMBombAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CDMBombAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CDMBombAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CDMBombAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// DMBomb play call: a string, a PlayMode integer, and two floats.
    /// </summary>
    private static void CDMBombAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CDMBombAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CDMBombAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CDMBombAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// DMMine stop call, in the same string-then-float layout.
    /// </summary>
    private static void CDMMineAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CDMMineAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CDMMineAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CDMMineAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// DMMine play call, using the same four-item play layout.
    /// </summary>
    private static void CDMMineAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CDMMineAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CDMMineAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CDMMineAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Gnoll stop call: a string then a float.
    /// </summary>
    private static void CGnollAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CGnollAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CGnollAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGnollAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Gnoll play call: a string, a PlayMode as Int32, then two floats.
    /// </summary>
    private static void CGnollAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CGnollAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CGnollAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGnollAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// GnollCommander stop call, in the string-then-float layout.
    /// </summary>
    private static void CGnollCommanderAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CGnollCommanderAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CGnollCommanderAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGnollCommanderAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// GnollCommander play call, laid out like the other play calls.
    /// </summary>
    private static void CGnollCommanderAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CGnollCommanderAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CGnollCommanderAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGnollCommanderAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// GoblinAlchemist stop call: a string then a float.
    /// </summary>
    private static void CGoblinAlchemistAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CGoblinAlchemistAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CGoblinAlchemistAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGoblinAlchemistAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// GoblinAlchemist play call, in the shared four-item play layout.
    /// </summary>
    private static void CGoblinAlchemistAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CGoblinAlchemistAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CGoblinAlchemistAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGoblinAlchemistAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Grumbt stop call: a string then a float in p_bs.
    /// </summary>
    private static void CGrumbtAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    private static object[] CGrumbtAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CGrumbtAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CGrumbtAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// Grumbt play call: a string, a PlayMode integer, then two floats.
    /// </summary>
    private static void CGrumbtAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)((PlayMode)p_obj[1]));
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    private static object[] CGrumbtAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] args = new object[4];
        args[0] = CStaticSerializer.DeserializeString(p_bs);
        args[1] = (PlayMode)p_bs.ReadInt32();
        args[2] = p_bs.ReadSingle();
        args[3] = p_bs.ReadSingle();
        return args;
    }
    private static void CGrumbtAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Grumbt play result: always null, with nothing read.
    /// </summary>
    private static object CGrumbtAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }
    /// <summary>
    /// GrumbtAtroz stop call writer, using the stop layout of a string followed by a float, both in
    /// p_bs with no stack use.
    /// </summary>
    private static void CGrumbtAtrozAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The string must come first, because any reader of this message takes the string before
        // the float that follows.
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
}

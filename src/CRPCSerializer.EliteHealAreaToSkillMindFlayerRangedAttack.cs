/*
 * Pairs of static methods turn the arguments of remote calls into data and back again. Each
 * Serialization method takes a call's arguments as an object array and writes them out. The
 * matching Deserialization method builds a new array by reading the same values in the same order.
 * Integers, floats, booleans, enums, colours and vectors go into the CCriticalBitStream, while
 * GameObjects, including those behind Transform arguments, go through the NetworkViewID stack that
 * both sides pass along. Every ReturnSerialization writes nothing and every ReturnDeserialization
 * yields null, so none of these calls sends a return value back. The two halves of a pair must
 * always be changed together, because a shift in order or type makes every later field read
 * wrongly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static partial class CRPCSerializer
{
    #region cel_Blight_ArcaneHealArea
    #region CEliteDescription_SetParent
    /// <summary>
    /// Writes nothing to the bit stream or the stack, and p_obj is never read, so no return value
    /// for this call is sent.
    /// </summary>
    private static void CEliteDescription_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Reads nothing and returns null, matching the empty writer above, so the stream position is
    /// left exactly where the next reader expects it.
    /// </summary>
    private static object CEliteDescription_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CEliteHealArea_RPC_ElitificateView
    /// <summary>
    /// Writes two arguments. The actor at index 0 goes through SerializeCCriticalComponent, which
    /// is handed both the bit stream and the stack. The elite type at index 1 follows as a 32-bit
    /// integer. Index 0 must hold a CActor and index 1 a boxed EEliteType, or the casts throw
    /// InvalidCastException.
    /// </summary>
    private static void CEliteHealArea_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CActor)p_obj[0], p_bs, p_stack);
        // The enum is stored by its integer value. For example, a member whose value is 3 goes out
        // as the Int32 3, and the reader casts 3 back to EEliteType. Nothing checks the range, so
        // an integer that names no member still arrives as an EEliteType.
        p_bs.WriteInt32((Int32)((EEliteType)p_obj[1]));

    }

    /// <summary>
    /// Rebuilds the two-element argument array in the order the writer used. The actor comes first
    /// because its data precedes the integer in the stream, and the elite type comes second.
    /// </summary>
    private static object[] CEliteHealArea_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);

        // Casting an int to an enum does not validate it, so this keeps whatever integer the
        // sender wrote.
        params_array[1] =  (EEliteType)p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// The call has no return value to send, so nothing is written.
    /// </summary>
    private static void CEliteHealArea_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always returns null, so a caller that checks for a result always sees none.
    /// </summary>
    private static object CEliteHealArea_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CEliteHealArea_SetParent
    /// <summary>
    /// Sends two GameObjects, index 0 then index 1, and passes only the stack. SerializeGameObject
    /// is not given p_bs, so this call adds nothing to the bit stream. Each element must be a
    /// GameObject or null, or the cast throws InvalidCastException.
    /// </summary>
    private static void CEliteHealArea_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

        CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);

    }

    /// <summary>
    /// Calls DeserializeGameObject twice, in the same sequence of calls as the writer made. p_bs is
    /// not read, which matches the writer, since it wrote nothing there.
    /// </summary>
    private static object[] CEliteHealArea_SetParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack);

        return params_array;
    }
    /// <summary>
    /// Empty: the call returns nothing across the network.
    /// </summary>
    private static void CEliteHealArea_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null to match the empty writer above.
    /// </summary>
    private static object CEliteHealArea_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion

    #region cel_Blight_NinjaMonsters
    #region CEliteNinjaMonsters_RPC_ElitificateView
    /// <summary>
    /// Same layout as the heal-area version: the actor goes through the component serializer, then
    /// the elite type goes as an Int32. The reader below must keep that order.
    /// </summary>
    private static void CEliteNinjaMonsters_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CActor)p_obj[0], p_bs, p_stack);
        // The argument is unboxed as EEliteType first and then converted to Int32, so the bit
        // stream only ever sees a plain integer.
        p_bs.WriteInt32((Int32)((EEliteType)p_obj[1]));

    }

    /// <summary>
    /// Reads the actor before the integer, because that is the order in which the writer put them
    /// into the stream.
    /// </summary>
    private static object[] CEliteNinjaMonsters_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);

        params_array[1] = (EEliteType)p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// No return value is sent for this call.
    /// </summary>
    private static void CEliteNinjaMonsters_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Yields null, matching the empty return writer.
    /// </summary>
    private static object CEliteNinjaMonsters_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CEliteNinjaMonsters_SetParent
    /// <summary>
    /// Two GameObjects go onto the stack, with nothing written to the bit stream. The receiving
    /// method below reads the same two values in the same call order.
    /// </summary>
    private static void CEliteNinjaMonsters_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);

    }

    /// <summary>
    /// Creates a two-slot array and fills both slots from the stack. The bit stream parameter is
    /// present only so the signature matches the other deserializers.
    /// </summary>
    private static object[] CEliteNinjaMonsters_SetParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack);

        return params_array;
    }
    /// <summary>
    /// Writes nothing; the call has no result.
    /// </summary>
    private static void CEliteNinjaMonsters_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null is always returned, since nothing was written.
    /// </summary>
    private static object CEliteNinjaMonsters_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion

    #region cel_Blight_SlowMotionAura
    #region CEliteSlowArea_RPC_ElitificateView
    /// <summary>
    /// Writes the actor and then the elite type as an Int32. The argument array must have at least
    /// two elements, or indexing p_obj[1] throws IndexOutOfRangeException.
    /// </summary>
    private static void CEliteSlowArea_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((Int32)((EEliteType)p_obj[1]));

    }

    /// <summary>
    /// Mirrors the writer above: the component first, then ReadInt32 cast back to EEliteType
    /// without any check that the value is a defined member.
    /// </summary>
    private static object[] CEliteSlowArea_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);

        params_array[1] = (EEliteType)p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// No return data for this call.
    /// </summary>
    private static void CEliteSlowArea_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null because no return value was serialized.
    /// </summary>
    private static object CEliteSlowArea_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CEliteSlowArea_SetParent
    /// <summary>
    /// Both arguments travel as GameObjects through the stack alone. Element 0 is handled before
    /// element 1, and the reader below keeps that call order.
    /// </summary>
    private static void CEliteSlowArea_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

        CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);

    }

    /// <summary>
    /// Restores both GameObjects from the stack and leaves p_bs untouched, matching the writer.
    /// </summary>
    private static object[] CEliteSlowArea_SetParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack);

        return params_array;
    }
    /// <summary>
    /// Nothing is written for the return value.
    /// </summary>
    private static void CEliteSlowArea_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null, matching the empty return writer.
    /// </summary>
    private static object CEliteSlowArea_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion

    #region cel_Blight_SplitOnHit
    #region CEliteSplitsOnHit_RPC_ElitificateView
    /// <summary>
    /// Same two-field format as the other elite views: the component first, then the enum as a
    /// 32-bit integer.
    /// </summary>
    private static void CEliteSplitsOnHit_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((Int32)((EEliteType)p_obj[1]));

    }

    /// <summary>
    /// Reads the fields back in the order they were written. Reading the integer before the
    /// component would misread both.
    /// </summary>
    private static object[] CEliteSplitsOnHit_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);

        params_array[1] = (EEliteType)p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// Empty, because the call has no result.
    /// </summary>
    private static void CEliteSplitsOnHit_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null is returned as the call's result.
    /// </summary>
    private static object CEliteSplitsOnHit_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CEliteSplitsOnHit_SetParent
    /// <summary>
    /// Passes both GameObjects through the stack only, in index order 0 then 1.
    /// </summary>
    private static void CEliteSplitsOnHit_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

        CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);

    }

    /// <summary>
    /// Two DeserializeGameObject calls, in the same order as the writer, fill a two-element array.
    /// </summary>
    private static object[] CEliteSplitsOnHit_SetParent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack);

        return params_array;
    }
    /// <summary>
    /// No return value is written.
    /// </summary>
    private static void CEliteSplitsOnHit_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null, since the return writer stores nothing.
    /// </summary>
    private static object CEliteSplitsOnHit_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion


    #region CAggroTable
    #region CAggroTable_ChangeAggroRPC
    /// <summary>
    /// Writes the actor and then a float amount. Index 1 must be a boxed float exactly: unboxing
    /// with (Single) throws InvalidCastException for a boxed int or double, so passing 5 instead of
    /// 5f fails.
    /// </summary>
    private static void CAggroTable_ChangeAggroRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCCriticalComponent((CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteSingle((Single)p_obj[1]);

    }

    /// <summary>
    /// Reads the actor and then the float, in the same order the writer used.
    /// </summary>
    private static object[] CAggroTable_ChangeAggroRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);

        // ReadSingle returns a float, which is boxed into the array for the receiver.
        params_array[1] = p_bs.ReadSingle();

        return params_array;
    }
    /// <summary>
    /// Nothing is written for the return value.
    /// </summary>
    private static void CAggroTable_ChangeAggroRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null is always returned.
    /// </summary>
    private static object CAggroTable_ChangeAggroRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CGPClockGolemShield
    #region CGPClockGolemShield_RPCSetShieldLife
    /// <summary>
    /// A single Int32 is written straight to the bit stream and the stack is not used. A boxed long
    /// or float in p_obj[0] fails the unboxing cast.
    /// </summary>
    private static void CGPClockGolemShield_RPCSetShieldLife_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

    }

    /// <summary>
    /// Returns a one-element array holding the integer read back. For example, 250 sent arrives as
    /// 250, and zero or negative values are passed on unchanged.
    /// </summary>
    private static object[] CGPClockGolemShield_RPCSetShieldLife_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[1];

        params_array[0] = p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// Writes nothing for the return.
    /// </summary>
    private static void CGPClockGolemShield_RPCSetShieldLife_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null matches the empty return writer above.
    /// </summary>
    private static object CGPClockGolemShield_RPCSetShieldLife_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion

    #region CGPIdleActor
    #region CGPIdleActor_CGPIdleActor_Release
    /// <summary>
    /// The call carries no arguments, so nothing is written and p_obj is not read.
    /// </summary>
    private static void CGPIdleActor_CGPIdleActor_Release_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty array rather than null, so the result always has a Length of 0.
    /// </summary>
    private static object[] CGPIdleActor_CGPIdleActor_Release_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// No return data is sent.
    /// </summary>
    private static void CGPIdleActor_CGPIdleActor_Release_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CGPIdleActor_CGPIdleActor_Release_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CGPShield
    #region CGPShield_RPCSetShieldLife
    /// <summary>
    /// Same format as the clock golem shield: one Int32 in the bit stream and nothing on the stack.
    /// </summary>
    private static void CGPShield_RPCSetShieldLife_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

    }

    /// <summary>
    /// Reads the single integer back into a one-element array.
    /// </summary>
    private static object[] CGPShield_RPCSetShieldLife_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[1];

        params_array[0] = p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// Empty, because the call returns nothing.
    /// </summary>
    private static void CGPShield_RPCSetShieldLife_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always yields null.
    /// </summary>
    private static object CGPShield_RPCSetShieldLife_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CInfiniteDungeon
    #region CInfiniteDungeon_SyncFloorNumber
    /// <summary>
    /// The floor number travels as one Int32 with no range check, so zero or a negative number goes
    /// out and comes back unchanged.
    /// </summary>
    private static void CInfiniteDungeon_SyncFloorNumber_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

    }

    /// <summary>
    /// Rebuilds the one-element array from ReadInt32.
    /// </summary>
    private static object[] CInfiniteDungeon_SyncFloorNumber_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[1];

        params_array[0] = p_bs.ReadInt32();

        return params_array;
    }
    /// <summary>
    /// No return value is written.
    /// </summary>
    private static void CInfiniteDungeon_SyncFloorNumber_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null is returned.
    /// </summary>
    private static object CInfiniteDungeon_SyncFloorNumber_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CKillDoor2
    #region CKillDoor2_RPCChangeColor
    /// <summary>
    /// The Color is unboxed and then passed where a Vector4 is expected, using Unity's implicit
    /// Color-to-Vector4 conversion, with r, g, b and a mapped to x, y, z and w. All four channels,
    /// including alpha, are sent. The boxed value must be a Color exactly, so a boxed Color32
    /// throws.
    /// </summary>
    private static void CKillDoor2_RPCChangeColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
    }

    /// <summary>
    /// Reads the Vector4 and turns it back into a Color with the reverse conversion.
    /// </summary>
    private static object[] CKillDoor2_RPCChangeColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[1];

        // For example, a Vector4 of (1, 0, 0, 0.5) becomes red at half alpha.
        params_array[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);

        return params_array;
    }
    /// <summary>
    /// Nothing is written for the return.
    /// </summary>
    private static void CKillDoor2_RPCChangeColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CKillDoor2_RPCChangeColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CKillDoor2_RPCDisable
    /// <summary>
    /// No arguments, so the stream and the stack are left as they are.
    /// </summary>
    private static void CKillDoor2_RPCDisable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// An empty argument array is returned, never null.
    /// </summary>
    private static object[] CKillDoor2_RPCDisable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// Empty return writer.
    /// </summary>
    private static void CKillDoor2_RPCDisable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static object CKillDoor2_RPCDisable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion

    #region CToggleOnDoorOpen
    #region CToggleOnDoorOpen_ToggleObjects
    /// <summary>
    /// Argument-free call: nothing is serialized.
    /// </summary>
    private static void CToggleOnDoorOpen_ToggleObjects_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Produces a zero-length argument array.
    /// </summary>
    private static object[] CToggleOnDoorOpen_ToggleObjects_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// No return value is sent.
    /// </summary>
    private static void CToggleOnDoorOpen_ToggleObjects_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CToggleOnDoorOpen_ToggleObjects_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillArcaneLink
    #region CSkillArcaneLink_RPCEnableLink
    /// <summary>
    /// Writes the Int32 at index 0 to the bit stream, then sends the Transform at index 1 as its
    /// GameObject on the stack. The Transform must not be null, because its gameObject property is
    /// read before serializing.
    /// </summary>
    private static void CSkillArcaneLink_RPCEnableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

        CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);

    }

    /// <summary>
    /// Reads the integer from the bit stream and the GameObject from the stack, then hands back
    /// that GameObject's transform in slot 1. This restores the Transform type the writer started
    /// from.
    /// </summary>
    private static object[] CSkillArcaneLink_RPCEnableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = p_bs.ReadInt32();

        // The deserialized GameObject must exist, because its transform property is read at once.
        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;

        return params_array;
    }
    /// <summary>
    /// No return data.
    /// </summary>
    private static void CSkillArcaneLink_RPCEnableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CSkillArcaneLink_RPCEnableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CSkillArcaneLink_RPCDisableLink
    /// <summary>
    /// The call takes no arguments, so nothing is written.
    /// </summary>
    private static void CSkillArcaneLink_RPCDisableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty array.
    /// </summary>
    private static object[] CSkillArcaneLink_RPCDisableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// Nothing written for the return.
    /// </summary>
    private static void CSkillArcaneLink_RPCDisableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CSkillArcaneLink_RPCDisableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillBaseLink
    #region CSkillBaseLink_RPCEnableLink
    /// <summary>
    /// Same shape as the arcane link: an Int32 goes to the bit stream, then the Transform's
    /// GameObject goes to the stack. Index 1 must hold a non-null Transform.
    /// </summary>
    private static void CSkillBaseLink_RPCEnableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

        CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);

    }

    /// <summary>
    /// Rebuilds the integer and the Transform, taking the Transform from the GameObject read off
    /// the stack.
    /// </summary>
    private static object[] CSkillBaseLink_RPCEnableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = p_bs.ReadInt32();

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;

        return params_array;
    }
    /// <summary>
    /// Empty return writer.
    /// </summary>
    private static void CSkillBaseLink_RPCEnableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static object CSkillBaseLink_RPCEnableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CSkillBaseLink_RPCDisableLink
    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CSkillBaseLink_RPCDisableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Zero-length array for an argument-free call.
    /// </summary>
    private static object[] CSkillBaseLink_RPCDisableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// No return value.
    /// </summary>
    private static void CSkillBaseLink_RPCDisableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CSkillBaseLink_RPCDisableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillLifeLink
    #region CSkillLifeLink_RPCEnableLink
    /// <summary>
    /// Writes the link integer to the bit stream and the target Transform, as its GameObject, to
    /// the stack.
    /// </summary>
    private static void CSkillLifeLink_RPCEnableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteInt32((Int32)p_obj[0]);

        CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);

    }

    /// <summary>
    /// Reads the integer, then converts the GameObject from the stack back into its Transform.
    /// </summary>
    private static object[] CSkillLifeLink_RPCEnableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = p_bs.ReadInt32();

        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;

        return params_array;
    }
    /// <summary>
    /// Nothing is written.
    /// </summary>
    private static void CSkillLifeLink_RPCEnableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null is returned.
    /// </summary>
    private static object CSkillLifeLink_RPCEnableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CSkillLifeLink_RPCDisableLink
    /// <summary>
    /// No arguments, so the writer is empty.
    /// </summary>
    private static void CSkillLifeLink_RPCDisableLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty argument array.
    /// </summary>
    private static object[] CSkillLifeLink_RPCDisableLink_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[0];

        return params_array;
    }
    /// <summary>
    /// No return data.
    /// </summary>
    private static void CSkillLifeLink_RPCDisableLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CSkillLifeLink_RPCDisableLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillRayOfAwesome
    #region CSkillRayOfAwesome_SetRayColorRPC
    /// <summary>
    /// The colour is sent as a Vector4 holding all four channels, the same encoding the kill door
    /// uses.
    /// </summary>
    private static void CSkillRayOfAwesome_SetRayColorRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((UnityEngine.Color)p_obj[0], p_bs);
    }

    /// <summary>
    /// Converts the Vector4 read back into a Color, so an alpha of 0.25 sent arrives as 0.25.
    /// </summary>
    private static object[] CSkillRayOfAwesome_SetRayColorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[1];

        params_array[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);

        return params_array;
    }
    /// <summary>
    /// Empty return writer.
    /// </summary>
    private static void CSkillRayOfAwesome_SetRayColorRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static object CSkillRayOfAwesome_SetRayColorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CSkillRayOfAwesome_SetEnableRayRPC
    /// <summary>
    /// Writes a bool to the bit stream and the Transform's GameObject to the stack. p_obj[0] must
    /// be a boxed bool, and p_obj[1] a non-null Transform.
    /// </summary>
    private static void CSkillRayOfAwesome_SetEnableRayRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((Boolean)p_obj[0]);

        CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);

    }

    /// <summary>
    /// Reads the flag from the bit stream first, because the writer put it there before sending the
    /// object.
    /// </summary>
    private static object[] CSkillRayOfAwesome_SetEnableRayRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = p_bs.ReadBool();

        // Turns the deserialized GameObject back into its Transform for slot 1.
        params_array[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;

        return params_array;
    }
    /// <summary>
    /// No return value is written.
    /// </summary>
    private static void CSkillRayOfAwesome_SetEnableRayRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CSkillRayOfAwesome_SetEnableRayRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillUnityBodyguard
    #region CSkillUnityBodyguard_RPCSetPosition
    /// <summary>
    /// The GameObject goes onto the stack and the position goes into the bit stream.
    /// SerializeGameObject is given no bit stream, so each value has its own channel.
    /// </summary>
    private static void CSkillUnityBodyguard_RPCSetPosition_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[1], p_bs);
    }

    /// <summary>
    /// Restores the GameObject from the stack and the Vector3 from the bit stream, placing them at
    /// indexes 0 and 1 as the writer had them.
    /// </summary>
    private static object[] CSkillUnityBodyguard_RPCSetPosition_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);

        return params_array;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CSkillUnityBodyguard_RPCSetPosition_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CSkillUnityBodyguard_RPCSetPosition_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillUnityEletric
    #region CSkillUnityEletric_RPCSetPosition
    /// <summary>
    /// Same format as the bodyguard call: a GameObject on the stack and a Vector3 in the bit
    /// stream.
    /// </summary>
    private static void CSkillUnityEletric_RPCSetPosition_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[1], p_bs);
    }

    /// <summary>
    /// Reads both values back into a two-element array, in writer order.
    /// </summary>
    private static object[] CSkillUnityEletric_RPCSetPosition_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);

        return params_array;
    }
    /// <summary>
    /// No return value.
    /// </summary>
    private static void CSkillUnityEletric_RPCSetPosition_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CSkillUnityEletric_RPCSetPosition_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #endregion
    #region CSkillMindFlayerRangedAttack
    #region CSkillMindFlayerRangedAttack_SetupMovement
    /// <summary>
    /// Sends the GameObject through the stack and then a float through the bit stream. p_obj[1]
    /// must be a boxed float, not a double or an int.
    /// </summary>
    private static void CSkillMindFlayerRangedAttack_SetupMovement_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
        p_bs.WriteSingle((Single)p_obj[1]);

    }

    /// <summary>
    /// Rebuilds the GameObject and the float at indexes 0 and 1.
    /// </summary>
    private static object[] CSkillMindFlayerRangedAttack_SetupMovement_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] params_array = new object[2];

        params_array[0] = CStaticSerializer.DeserializeGameObject(p_stack);

        params_array[1] = p_bs.ReadSingle();

        return params_array;
    }
    /// <summary>
    /// Empty return writer.
    /// </summary>
    private static void CSkillMindFlayerRangedAttack_SetupMovement_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null.
    /// </summary>
    private static object CSkillMindFlayerRangedAttack_SetupMovement_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object h_returnVal = null;

        return h_returnVal;
    }
    #endregion
    #region CSkillMindFlayerRangedAttack_SetupConsecutive
    /// <summary>
    /// Sends only the GameObject at index 0, through the stack. Nothing goes into the bit stream,
    /// and any further elements of p_obj are ignored.
    /// </summary>
    private static void CSkillMindFlayerRangedAttack_SetupConsecutive_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);

    }
    #endregion
    #endregion
}

/*
 * Converts the arguments of networked effect-engine calls to and from a CCriticalBitStream, with
 * one method pair per remote call. Each argument Serialization method writes its object[] entries
 * in index order. The matching Deserialization method reads them back in that same order and
 * rebuilds an object[] of the same length, so both sides of a pair must change together.
 * GameObject arguments travel through the Stack<NetworkViewID> instead of the bit stream. Every
 * Return pair here writes nothing and reads back null, so none of these calls carries a result
 * value over the wire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes nothing for this call's result, so the stream holds no bytes for it and p_obj is
    /// ignored, null included.
    /// </summary>
    private static void CMiniBeholderEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Reads nothing from the stream, so the read position after this call is the same as before
    /// it.
    /// </summary>
    private static object CMiniBeholderEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Null is the only result this call can yield, matching the empty writer above.
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// This call has no arguments: nothing is written and p_obj is never indexed, so a null or
    /// empty array passes without error.
    /// </summary>
    private static void CMiniBeholderEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Gives back a zero-length array rather than null, so code that spreads the result as an
    /// argument list gets a valid empty list.
    /// </summary>
    private static object[] CMiniBeholderEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        // Length 0 must match the zero entries the paired writer puts on the stream; any other
        // length would misstate the argument count.
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result is sent, mirroring the null returned by the reader below.
    /// </summary>
    private static void CMiniBeholderEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Consumes no bits and yields null.
    /// </summary>
    private static object CMiniBeholderEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Same zero-argument shape as RPCBecameVisible above: nothing is written and p_obj is not
    /// touched.
    /// </summary>
    private static void CMiniBeholderEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Reads nothing and returns an empty argument array.
    /// </summary>
    private static object[] CMiniBeholderEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result bytes; p_obj is ignored.
    /// </summary>
    private static void CMiniBeholderEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Yields null without reading the stream.
    /// </summary>
    private static object CMiniBeholderEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Wire layout is the colour as a Vector4, then one float. For example, Color(1, 0.5, 0, 1)
    /// with 2.5f goes out as the four floats 1, 0.5, 0, 1 followed by 2.5.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // p_obj[0] must be a boxed Color: unboxing anything else throws InvalidCastException, and
        // a null entry throws NullReferenceException. Unity's Color-to-Vector4 conversion maps r,
        // g, b, a to x, y, z, w.
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        // The unbox needs a boxed float exactly. A boxed double or int in p_obj[1] throws, even
        // though the number would fit.
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Must read in the writer's order, Vector4 first and float second, or the float would be taken
    /// from the colour's bytes.
    /// </summary>
    private static object[] CMiniRabbitEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        // Two slots, one per argument the writer sent.
        returnObj = new object[2];
        // Converts the Vector4 back to a Color, so x, y, z, w become r, g, b, a. Callers therefore
        // receive a boxed Color, not a Vector4.
        returnObj[0] = ((Color)CStaticSerializer.DeserializeVector4(p_bs));
        // The trailing float written after the colour.
        returnObj[1] = p_bs.ReadSingle();
        return returnObj;
    }
    /// <summary>
    /// The call returns nothing over the network.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result, no bits read.
    /// </summary>
    private static object CMiniRabbitEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// One bool is the whole payload. A missing entry throws IndexOutOfRangeException, and a
    /// non-bool entry throws on unboxing.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxes the single argument and writes it.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Rebuilds the one-element array from the single bool read.
    /// </summary>
    private static object[] CMiniRabbitEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        // Reads exactly the one bool the writer emitted.
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMiniRabbitEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Byte-for-byte the same layout as RPCVanishMesh, so the bit stream alone cannot tell the two
    /// calls apart.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// One bool back into a one-slot array.
    /// </summary>
    private static object[] CMiniRabbitEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing written for the result.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result without reading.
    /// </summary>
    private static object CMiniRabbitEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero arguments, so nothing is written.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array for a call with no arguments.
    /// </summary>
    private static object[] CMiniRabbitEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result is sent.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMiniRabbitEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero arguments; p_obj is unused.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty argument array, not null.
    /// </summary>
    private static object[] CMiniRabbitEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// Nothing is written for the result.
    /// </summary>
    private static void CMiniRabbitEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMiniRabbitEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero-argument call: writes nothing and leaves p_obj unread.
    /// </summary>
    private static void CMinocowEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Length-0 array that matches the empty payload.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMinocowEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Also carries no arguments, so nothing reaches the stream.
    /// </summary>
    private static void CMinocowEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMinocowEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMinocowEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// No arguments are sent for this call.
    /// </summary>
    private static void CMinocowEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array, so the receiving side gets a valid zero-length argument list.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result written.
    /// </summary>
    private static void CMinocowEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Sends a single flag; p_obj must hold at least one boxed bool at index 0.
    /// </summary>
    private static void CMinocowEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxes the flag and writes it.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads the flag back into a one-element array.
    /// </summary>
    private static object[] CMinocowEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        // The single bool written by the paired writer.
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing sent back.
    /// </summary>
    private static void CMinocowEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Same one-bool layout as ToggleHUD.
    /// </summary>
    private static void CMinocowEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // p_obj[0] must be a boxed bool.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Mirrors the writer: one bool into one slot.
    /// </summary>
    private static object[] CMinocowEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        // Reads the flag.
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMinocowEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// The only argument is a GameObject, which goes to p_stack rather than p_bs, so this call adds
    /// nothing to the bit stream.
    /// </summary>
    private static void CMinocowEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The cast accepts null or a GameObject, and any other type throws. What is pushed for a
        // null object is decided inside SerializeGameObject.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    /// <summary>
    /// Takes the GameObject from p_stack, not from p_bs, so the stream position is unchanged by
    /// this read.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        // Since p_stack is a Stack, entries come back in reverse order of pushing. With only one
        // GameObject argument, order does not matter here.
        returnObj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return returnObj;
    }
    /// <summary>
    /// No result is sent.
    /// </summary>
    private static void CMinocowEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// One bool, the same layout as the other toggles.
    /// </summary>
    private static void CMinocowEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxes and writes the flag.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads one bool back into a one-slot array.
    /// </summary>
    private static object[] CMinocowEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        // The bool written by the paired writer.
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMinocowEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Same colour-then-float layout as the other SetBackgroundColor pairs.
    /// </summary>
    private static void CMinocowEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Needs a boxed Color in p_obj[0], which is converted to Vector4 for writing.
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        // Needs a boxed float in p_obj[1].
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Two slots read in writer order.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[2];
        // Vector4 turned back into Color before being boxed.
        returnObj[0] = ((Color)CStaticSerializer.DeserializeVector4(p_bs));
        // Trailing float.
        returnObj[1] = p_bs.ReadSingle();
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMinocowEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// One bool payload.
    /// </summary>
    private static void CMinocowEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Writes the flag from p_obj[0].
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// One bool into a one-element array.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMinocowEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMinocowEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Identical layout to RPCVanishMesh just above.
    /// </summary>
    private static void CMinocowEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads the single bool.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// No result sent.
    /// </summary>
    private static void CMinocowEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// No arguments, so nothing is written.
    /// </summary>
    private static void CMinocowEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMinocowEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMinocowEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero arguments.
    /// </summary>
    private static void CMinocowEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Length-0 array.
    /// </summary>
    private static object[] CMinocowEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result.
    /// </summary>
    private static void CMinocowEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMinocowEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Colour as Vector4, then a float. For example, Color(0, 1, 0, 0.5) with 1f writes 0, 1, 0,
    /// 0.5, 1.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // p_obj[0] must be a boxed Color.
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        // p_obj[1] must be a boxed float.
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Reads in writer order and returns two slots.
    /// </summary>
    private static object[] CMonsterHealAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[2];
        // Converts back to Color.
        returnObj[0] = ((Color)CStaticSerializer.DeserializeVector4(p_bs));
        // The float written after the colour.
        returnObj[1] = p_bs.ReadSingle();
        return returnObj;
    }
    /// <summary>
    /// Nothing sent back.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterHealAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// One bool payload.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxes and writes the flag.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// One bool back.
    /// </summary>
    private static object[] CMonsterHealAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterHealAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Same layout as RPCVanishMesh.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads the one bool.
    /// </summary>
    private static object[] CMonsterHealAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMonsterHealAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero arguments.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array.
    /// </summary>
    private static object[] CMonsterHealAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterHealAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero arguments; p_obj unused.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array.
    /// </summary>
    private static object[] CMonsterHealAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMonsterHealAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMonsterHealAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Colour then float, as in the other SetBackgroundColor writers.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Boxed Color required in slot 0.
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        // Boxed float required in slot 1.
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Two-slot array read in writer order.
    /// </summary>
    private static object[] CMonsterSlowAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[2];
        // Vector4 converted back to Color.
        returnObj[0] = ((Color)CStaticSerializer.DeserializeVector4(p_bs));
        // Trailing float.
        returnObj[1] = p_bs.ReadSingle();
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterSlowAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Single bool.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Writes the flag.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads one bool.
    /// </summary>
    private static object[] CMonsterSlowAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// Nothing sent back.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMonsterSlowAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Same layout as RPCVanishMesh.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// One bool into one slot.
    /// </summary>
    private static object[] CMonsterSlowAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[1];
        returnObj[0] = p_bs.ReadBool();
        return returnObj;
    }
    /// <summary>
    /// No result.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterSlowAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// No arguments.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array.
    /// </summary>
    private static object[] CMonsterSlowAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// Nothing written.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CMonsterSlowAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Zero-argument call.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Length-0 array.
    /// </summary>
    private static object[] CMonsterSlowAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] returnObj;
        returnObj = new object[0];
        return returnObj;
    }
    /// <summary>
    /// No result bytes.
    /// </summary>
    private static void CMonsterSlowAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result.
    /// </summary>
    private static object CMonsterSlowAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObj = null;
        return returnObj;
    }
    /// <summary>
    /// Writes the colour as a Vector4 and then a float, the same layout as the other
    /// SetBackgroundColor writers. A reader must take them back in that order.
    /// </summary>
    private static void CNinjaBombEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // p_obj[0] must be a boxed Color. It is converted so that r, g, b, a land in x, y, z, w.
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        // p_obj[1] must be a boxed float, or the unbox throws InvalidCastException.
        p_bs.WriteSingle((float)p_obj[1]);
    }
}

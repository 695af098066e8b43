/*
 * Converts the arguments and return values of remote calls on CWebEffectEngine, CYetiEffectEngine,
 * CYettinEffectEngine and CActor to and from a CCriticalBitStream, with network view IDs carried
 * on a separate Stack<NetworkViewID>. Each call has up to four static methods named
 * class_call_role: Serialization writes the object[] argument list, Deserialization rebuilds it,
 * ReturnSerialization writes the return value and ReturnDeserialization reads it back. None of
 * these methods keeps state; everything flows through the stream and the stack the caller passes
 * in. These methods write no tags or counts, so each reader must take the same values, in the same
 * order and with the same types, that its writer put in.
 */
using System.Collections.Generic;
using UnityEngine;

/**
*Static class containing all of the serialization, deserialization, return serialization and return deserialization methodes for the designated special RPCs
*/
public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes nothing, so this call sends no return payload; the matching reader below must
    /// likewise read nothing, or it would consume bits that belong to whatever follows in the
    /// stream.
    /// </summary>
    private static void CWebEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CWebEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Null stands for "no return value" and mirrors the empty writer above: zero bits written,
        // zero bits read.
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Reads only p_obj[0], which must be a boxed bool: a null element makes the unboxing throw
    /// NullReferenceException, any other boxed type throws InvalidCastException, and an empty array
    /// throws IndexOutOfRangeException. Any extra elements are ignored and never sent.
    /// </summary>
    private static void CWebEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CWebEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Length 1 matches the single value the writer emits, so the receiving side gets an
        // argument list of the same size the sender passed.
        object[] l_obj = new object[1];
        // ReadBool here must stay paired with WriteBool in the writer; reading any other type
        // would misread the stream from this point on.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CWebEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CWebEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// The call takes no arguments, so nothing is written and the stream position is left
    /// unchanged.
    /// </summary>
    private static void CWebEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CWebEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Returns a zero-length array rather than null, so the caller sees an argument count of
        // zero instead of having to treat null as a special case.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CWebEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CWebEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The empty ReturnSerialization above writes nothing, so nothing is read and null is the
        // result.
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Same empty layout as RPCBecameVisible: no arguments in, nothing written.
    /// </summary>
    private static void CWebEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CWebEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Zero-length array to match the empty writer; a non-zero length here would hand the
        // receiver null arguments it never got.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CWebEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CWebEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// The CYetiEffectEngine calls start here; apart from KillIceFxRPC, every one has a
    /// CYettinEffectEngine counterpart further down with an identical layout, and the two must
    /// change together if either one changes.
    /// </summary>
    private static void CYetiEffectEngine_KillIceFxRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_KillIceFxRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // No data was written, so an empty argument array is rebuilt without touching the stream.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_KillIceFxRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_KillIceFxRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // No return payload for this call; null pairs with the empty return writer.
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Takes no arguments; the call alone carries the information, so nothing goes into the stream.
    /// </summary>
    private static void CYetiEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument list, matching the writer that emits nothing.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Same empty layout as RPCEnemyBecameVisible.
    /// </summary>
    private static void CYetiEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Zero-length array; the stream is not read.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments are transmitted for this call.
    /// </summary>
    private static void CYetiEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Rebuilds an empty argument list without reading from the stream.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// p_obj[0] must be a boxed bool; a boxed int such as 1 would throw InvalidCastException here,
    /// because unboxing needs the exact type.
    /// </summary>
    private static void CYetiEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYetiEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the one bool written above, so the receiver gets a one-element array holding
        // a boxed bool.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    private static void CYetiEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Same single-bool layout as ToggleHUD: unboxed from p_obj[0], written with WriteBool.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYetiEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // The one bool read here restores the single argument written by the DMHatToggle writer.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Only the stack is passed and p_bs is left untouched, so whatever SerializeGameObject records
    /// for the GameObject travels through p_stack rather than the bit stream. A Stack is last-in
    /// first-out, so where several calls share one stack the order of pushes and pops matters.
    /// </summary>
    private static void CYetiEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The cast accepts null, since a null reference converts to GameObject; a non-GameObject
        // element throws InvalidCastException.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    
    private static object[] CYetiEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads only from p_stack, mirroring the writer; the bit stream position is not changed by
        // this argument.
        l_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // This call has no return payload, so nothing is read from either the stream or the stack.
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// One boxed bool at index 0, written the same way as the other toggle calls.
    /// </summary>
    private static void CYetiEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYetiEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Restores the single bool argument; the array length of 1 matches the writer.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Writes two values in a fixed order: the color first as a Vector4, then a float. The Color is
    /// unboxed from p_obj[0] and converted to Vector4 through Unity's implicit conversion, which
    /// maps r, g, b, a to x, y, z, w; for example Color(1, 0, 0, 0.5) goes out as Vector4(1, 0, 0,
    /// 0.5).
    /// </summary>
    private static void CYetiEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        // p_obj[1] must be a boxed float; a boxed double such as 0.5 rather than 0.5f throws
        // InvalidCastException during unboxing.
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    private static object[] CYetiEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Two slots, one for each value the writer emits, filled in the same order they were
        // written.
        object[] l_obj = new object[2];
        // The Vector4 read back is converted to Color before boxing, so the receiver gets a boxed
        // Color, the same type the sender unboxed, rather than a Vector4.
        l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // The float must be read after the color; reading it first would take bits from the color
        // and shift everything after it.
        l_obj[1] = p_bs.ReadSingle();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // No return value is sent for this call, so null is returned without reading.
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// One boxed bool at index 0; the same layout as the CWebEffectEngine and CYettinEffectEngine
    /// versions of this call.
    /// </summary>
    private static void CYetiEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYetiEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the single bool written by the writer just above.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Same single-bool layout as RPCVanishMesh.
    /// </summary>
    private static void CYetiEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYetiEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // One bool read gives a one-element argument array.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments; nothing is written.
    /// </summary>
    private static void CYetiEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array; the stream is not read.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments; nothing is written.
    /// </summary>
    private static void CYetiEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYetiEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array, matching the empty writer.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYetiEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYetiEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// The CYettinEffectEngine calls start here and, apart from this one, match their
    /// CYetiEffectEngine counterparts layout for layout; this call writes a single boxed bool from
    /// p_obj[0].
    /// </summary>
    private static void CYettinEffectEngine_DMSecondHatEnable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_DMSecondHatEnable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads the single bool written by DMSecondHatEnable's writer.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_DMSecondHatEnable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_DMSecondHatEnable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments are transmitted.
    /// </summary>
    private static void CYettinEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYettinEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array, built without touching the stream.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments are transmitted.
    /// </summary>
    private static void CYettinEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYettinEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array, matching the writer.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments are transmitted.
    /// </summary>
    private static void CYettinEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYettinEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array; nothing is read.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// p_obj[0] must be a boxed bool, as in the CYetiEffectEngine version.
    /// </summary>
    private static void CYettinEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the one bool written above.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    private static void CYettinEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // One boxed bool, written just as in the other toggle calls.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Restores the single bool argument.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// As in the CYetiEffectEngine version, the GameObject goes through p_stack only and nothing is
    /// written to p_bs.
    /// </summary>
    private static void CYettinEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    
    private static object[] CYettinEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads the GameObject back from the stack alone, mirroring the writer.
        l_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    private static void CYettinEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // One boxed bool at index 0.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the one bool from the writer above.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// Color (as Vector4) then float, the same order and types as the CYetiEffectEngine version;
    /// the reader below depends on that order.
    /// </summary>
    private static void CYettinEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    private static object[] CYettinEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[2];
        // Converted back to Color so the receiver gets the same type the sender boxed.
        l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // Read last because the float was written last.
        l_obj[1] = p_bs.ReadSingle();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    private static void CYettinEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // One boxed bool at index 0.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the single bool.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    private static void CYettinEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // One boxed bool at index 0.
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    private static object[] CYettinEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the single bool.
        l_obj[0] = p_bs.ReadBool();
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments; nothing is written.
    /// </summary>
    private static void CYettinEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYettinEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// No arguments; nothing is written.
    /// </summary>
    private static void CYettinEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CYettinEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Empty argument array.
        object[] l_obj = new object[0];
        return l_obj;
    }
    
    private static void CYettinEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object CYettinEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_return = null;
        return l_return;
    }
    
    /// <summary>
    /// p_obj[0] must be a CBaseCmd or null, otherwise the cast throws InvalidCastException.
    /// SerializeCBaseDTO receives both the bit stream and the stack, so the command's data may go
    /// into either, and the reader must pass both back in the same way.
    /// </summary>
    private static void CActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    
    private static object[] CActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Whatever DeserializeCBaseDTO rebuilds is cast to CBaseCmd, so a decoded object of any
        // other type throws InvalidCastException here instead of reaching the handler.
        l_obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_obj;
    }
    
    private static void CActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // This pair is one of the few in this group with a real return payload: the return value
        // must be a boxed bool, and a null return makes the unboxing throw NullReferenceException.
        p_bs.WriteBool((bool)p_obj);
    }
    
    private static object CActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The bool comes back boxed as object, giving the caller the same boxed-bool shape the
        // sender supplied.
        object l_return = p_bs.ReadBool();
        return l_return;
    }
    
    /// <summary>
    /// p_obj[0] must be a boxed float; a scale passed as the double 2.0 instead of 2f throws
    /// InvalidCastException.
    /// </summary>
    private static void CActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    
    private static object[] CActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_obj = new object[1];
        // Reads back the one float, so the receiver gets a one-element array holding a boxed
        // float.
        l_obj[0] = p_bs.ReadSingle();
        return l_obj;
    }
    
    /// <summary>
    /// Writes nothing, so no return value is sent for this call.
    /// </summary>
    private static void CActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
}

/*
 * Converts the arguments and return values of effect-engine RPCs to and from a CCriticalBitStream.
 * Each call has one write/read pair for its arguments and another pair for its return value. An
 * argument writer takes the arguments as an object array, unboxes each slot to its expected type
 * and writes the slots in index order. The matching reader reads the same types in the same order
 * and boxes them into a new array of the same length. Colors travel as Vector4 through
 * CStaticSerializer, while bools and floats use the stream's own methods. None of the return pairs
 * touches the stream, so every return value here arrives as null.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes nothing for the result of FinishBootle. It must stay paired with the reader below:
    /// anything written here would have to be read back there, in the same order and type.
    /// </summary>
    private static void CRogueCrateEffectEngine_FinishBootle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Reads nothing and hands back null, matching the empty writer above. The caller gets null
    /// whatever the stream holds.
    /// </summary>
    private static object CRogueCrateEffectEngine_FinishBootle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Wire layout is a Color followed by a float. p_obj needs at least two elements, with a boxed
    /// Color at index 0 and a boxed float at index 1. A boxed double or int at index 1 throws
    /// InvalidCastException when unboxed instead of being converted, and a null in either slot
    /// throws as well.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The Color is passed where a Vector4 is expected, so Unity's implicit conversion maps r,
        // g, b, a to x, y, z, w before the vector is written.
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        // The float goes out after the color, so the reader must take it second. For example,
        // Color(1, 0.5, 0, 1) and 2.5f are written as the vector (1, 0.5, 0, 1) and then 2.5.
        p_bs.WriteSingle(((float)p_obj[1]));
    }
    /// <summary>
    /// Mirrors the writer above field for field. Reading the float first would take bits belonging
    /// to the vector and misalign everything after it.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The array length must equal the argument count of the call, here two.
        object[] result = new object[2];
        // The Vector4 read back is converted to a Color component for component and boxed into
        // slot 0. The traced example gives Color(1, 0.5, 0, 1) again.
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // ReadSingle gives the float, boxed into slot 1, so the example ends as { Color(1, 0.5, 0,
        // 1), 2.5f }.
        result[1] = p_bs.ReadSingle();
        return result;
    }
    /// <summary>
    /// The background-color call has no result on the wire, so this writer and the reader below are
    /// both empty.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueCrateEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// One bool argument in slot 0. An empty p_obj throws IndexOutOfRangeException, and a null or
    /// non-bool value throws while unboxing. Any further elements are ignored.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// Reads back the single bool into a one-element array, the same shape the writer consumes.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueCrateEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueCrateEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Same one-bool layout as RPCVanishMesh above. The bytes are interchangeable, but each reader
    /// must stay paired with its own writer if either layout changes.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// Reads the bool written above into slot 0.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueCrateEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueCrateEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// No arguments, so this call puts nothing into the stream.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array rather than null, so a caller that checks Length or loops over the
    /// arguments sees zero items without a null check.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueCrateEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueCrateEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Same as RPCBecameVisible: no arguments and nothing written.
    /// </summary>
    private static void CRogueCrateEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array again, keeping argument readers non-null even when the call has no parameters.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueCrateEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueCrateEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// CRogueDecoyEffectEngine uses exactly the crate engine's layout for the same call: a Color as
    /// Vector4, then a float.
    /// </summary>
    private static void CRogueDecoyEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle(((float)p_obj[1]));
    }
    /// <summary>
    /// Reads the vector and then the float, in the order the decoy writer above sends them.
    /// </summary>
    private static object[] CRogueDecoyEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        result[1] = p_bs.ReadSingle();
        return result;
    }
    private static void CRogueDecoyEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueDecoyEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// One bool in slot 0, the same as the crate engine's vanish call.
    /// </summary>
    private static void CRogueDecoyEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CRogueDecoyEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueDecoyEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueDecoyEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// One bool in slot 0. A boxed int such as 1 does not unbox to bool and throws.
    /// </summary>
    private static void CRogueDecoyEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CRogueDecoyEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueDecoyEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueDecoyEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// No arguments are written for the decoy visibility call.
    /// </summary>
    private static void CRogueDecoyEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result, matching the empty writer above.
    /// </summary>
    private static object[] CRogueDecoyEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueDecoyEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueDecoyEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Nothing is written, the same as the other visibility-loss calls here.
    /// </summary>
    private static void CRogueDecoyEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object[] CRogueDecoyEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueDecoyEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueDecoyEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Sends a single Color and nothing else, so only slot 0 of p_obj is read. A value that is not
    /// a boxed Color, even a boxed Vector4, fails to unbox and throws.
    /// </summary>
    private static void CRogueEffectEngine_SetPlayerRingInAll_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
    }
    /// <summary>
    /// Gives back a one-element array holding the converted Color. Alpha survives the round trip as
    /// the vector's w component.
    /// </summary>
    private static object[] CRogueEffectEngine_SetPlayerRingInAll_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return result;
    }
    private static void CRogueEffectEngine_SetPlayerRingInAll_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_SetPlayerRingInAll_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Bool at slot 0. Its true or false value is written as given, and the reader below restores
    /// the same value.
    /// </summary>
    private static void CRogueEffectEngine_RPCTogglePlayerRing_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// One read and a one-element array, matching the single write above.
    /// </summary>
    private static object[] CRogueEffectEngine_RPCTogglePlayerRing_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueEffectEngine_RPCTogglePlayerRing_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCTogglePlayerRing_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// DMDeathRPC carries no arguments, and DMHitRPC below is the same. Both writers leave the
    /// stream untouched.
    /// </summary>
    private static void CRogueEffectEngine_DMDeathRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty argument array for the death call.
    /// </summary>
    private static object[] CRogueEffectEngine_DMDeathRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueEffectEngine_DMDeathRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_DMDeathRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    private static void CRogueEffectEngine_DMHitRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty argument array for the hit call.
    /// </summary>
    private static object[] CRogueEffectEngine_DMHitRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueEffectEngine_DMHitRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_DMHitRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Bool at slot 0, with the same shape as the ring and HUD toggles.
    /// </summary>
    private static void CRogueEffectEngine_RPCToogleInvAura_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// Restores the single bool into slot 0.
    /// </summary>
    private static object[] CRogueEffectEngine_RPCToogleInvAura_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueEffectEngine_RPCToogleInvAura_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCToogleInvAura_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Bool at slot 0. A null in that slot throws NullReferenceException on unboxing before
    /// anything is written.
    /// </summary>
    private static void CRogueEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// One bool back, so the receiver sees the same value the sender passed.
    /// </summary>
    private static object[] CRogueEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Three Colors are written in slot order 0, 1, 2, and each becomes a four-component Vector4.
    /// All three slots must hold boxed Colors, and p_obj needs at least three elements.
    /// </summary>
    private static void CRogueEffectEngine_ApplyColorsRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        // The second color goes out between the other two. Its position is all that tells the
        // reader which slot it belongs to.
        CStaticSerializer.SerializeVector4(((Color)p_obj[1]), p_bs);
        CStaticSerializer.SerializeVector4(((Color)p_obj[2]), p_bs);
    }
    /// <summary>
    /// Reads the three vectors in the order they were written. All three share one type, so
    /// swapping two reads would swap those colors at the receiver without any error.
    /// </summary>
    private static object[] CRogueEffectEngine_ApplyColorsRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Length three, one slot per color argument.
        object[] result = new object[3];
        // The first vector read becomes slot 0, the color that was written first.
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        result[1] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // The last read fills slot 2. After this, the stream has consumed exactly what the writer
        // produced.
        result[2] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return result;
    }
    private static void CRogueEffectEngine_ApplyColorsRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_ApplyColorsRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// CRogueEffectEngine's background color keeps the shared Color-then-float layout used by the
    /// crate and decoy engines.
    /// </summary>
    private static void CRogueEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle(((float)p_obj[1]));
    }
    /// <summary>
    /// Reads color then float, boxing them into two slots.
    /// </summary>
    private static object[] CRogueEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        result[1] = p_bs.ReadSingle();
        return result;
    }
    private static void CRogueEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// One bool at slot 0, the same as the other vanish writers.
    /// </summary>
    private static void CRogueEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CRogueEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// One bool at slot 0 for reappearing, with the same layout as vanishing.
    /// </summary>
    private static void CRogueEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CRogueEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CRogueEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Zero-argument call: nothing is written.
    /// </summary>
    private static void CRogueEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array, never null.
    /// </summary>
    private static object[] CRogueEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Zero-argument call, with nothing written for it.
    /// </summary>
    private static void CRogueEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object[] CRogueEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CRogueEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CRogueEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// CSheepAreaEffectEngine repeats the same five-call set with the same layouts: background
    /// color, vanish, reappear, and the two visibility calls.
    /// </summary>
    private static void CSheepAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle(((float)p_obj[1]));
    }
    /// <summary>
    /// Vector back to Color in slot 0, float in slot 1.
    /// </summary>
    private static object[] CSheepAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        result[1] = p_bs.ReadSingle();
        return result;
    }
    private static void CSheepAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Bool at slot 0.
    /// </summary>
    private static void CSheepAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CSheepAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CSheepAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Bool at slot 0, read back by the method below.
    /// </summary>
    private static void CSheepAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    private static object[] CSheepAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    private static void CSheepAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// No arguments written.
    /// </summary>
    private static void CSheepAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object[] CSheepAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CSheepAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// No arguments written, and its reader returns an empty array.
    /// </summary>
    private static void CSheepAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object[] CSheepAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];
        return result;
    }
    private static void CSheepAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// CSheepEffectEngine uses the same Color-then-float background layout. With Color(0, 0, 1, 1)
    /// and 0f, the vector (0, 0, 1, 1) goes out first and then 0.
    /// </summary>
    private static void CSheepEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4(((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle(((float)p_obj[1]));
    }
    /// <summary>
    /// Reads the color first and the float second, giving back { Color(0, 0, 1, 1), 0f } for that
    /// example.
    /// </summary>
    private static object[] CSheepEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
        result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        result[1] = p_bs.ReadSingle();
        return result;
    }
    private static void CSheepEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSheepEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;
        return result;
    }
    /// <summary>
    /// Single bool at slot 0, the same as every other vanish writer in this class.
    /// </summary>
    private static void CSheepEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool(((bool)p_obj[0]));
    }
    /// <summary>
    /// Restores the bool into a one-element array.
    /// </summary>
    private static object[] CSheepEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
        result[0] = p_bs.ReadBool();
        return result;
    }
    /// <summary>
    /// Like every return writer in this class, this one writes nothing, so the result of the vanish
    /// call arrives as null.
    /// </summary>
    private static void CSheepEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
}

/*
 * Converts the arguments of remote calls on several effect-engine classes to and from a
 * CCriticalBitStream, with a stack of NetworkViewID values passed alongside for object references.
 * Each remote call gets a writer that puts its argument array on the wire and a reader that
 * rebuilds a fresh object array, and most calls also get a return-value writer and reader. A
 * writer and its reader must touch the stream in the same order and with the same types, because
 * the reader recovers each value only by its position. Colors travel as Vector4 and come back as
 * Color, bools and floats are written raw, and a GameObject goes through the NetworkViewID stack
 * instead of the bit stream. The return writers here write nothing and their readers hand back
 * null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes the single GameObject argument by handing it to CStaticSerializer with only the
    /// NetworkViewID stack, so this message adds nothing to p_bs. Element 0 must be a GameObject or
    /// null, since the cast throws InvalidCastException for any other type.
    /// </summary>
    private static void CRatEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }

    /// <summary>
    /// Reads nothing from p_bs: the one-element result depends only on what DeserializeGameObject
    /// takes from p_stack, so the stack given here has to line up with the one the writer used.
    /// </summary>
    private static object[] CRatEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return finalMessage;
    }

    /// <summary>
    /// Return writer for the projector call; it writes to neither stream, so any value passed in is
    /// dropped.
    /// </summary>
    private static void CRatEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Gives null whatever the stream holds, since the matching writer sends no return data; the
    /// stream position is left unchanged.
    /// </summary>
    private static object CRatEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes the one flag straight to the bit stream. Element 0 must be a boxed bool: a null or
    /// any other boxed type makes the unboxing cast throw before anything is written.
    /// </summary>
    private static void CRatEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads exactly one bool, matching the single WriteBool of the writer, and boxes it into slot
    /// 0 of a one-slot array.
    /// </summary>
    private static object[] CRatEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    /// <summary>
    /// No return data is written for the toggle call.
    /// </summary>
    private static void CRatEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Nothing is read; the caller always receives null here.
    /// </summary>
    private static object CRatEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes a Color and then a float. The Color is converted to Vector4 with r, g, b, a mapped to
    /// x, y, z, w, so Color(1, 0.5, 0, 1) goes out as Vector4(1, 0.5, 0, 1). Element 1 must be a
    /// boxed float exactly; a boxed int or double throws on the unboxing cast even when the number
    /// would fit.
    /// </summary>
    private static void CRatEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads in the writer's order, the Vector4 first and then the float. Swapping these two reads
    /// would take the float's bits as part of the color and shift every value after it. The Vector4
    /// is cast back to Color, so Vector4(1, 0.5, 0, 1) becomes Color(1, 0.5, 0, 1) again.
    /// </summary>
    private static object[] CRatEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[2];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[1] = p_bs.ReadSingle();
        return finalMessage;
    }

    /// <summary>
    /// Background color calls return nothing over the wire.
    /// </summary>
    private static void CRatEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null is returned without reading, matching the empty writer above.
    /// </summary>
    private static object CRatEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Vanish carries one bool, written the same way as the projector toggle; the cast has the same
    /// boxed-bool requirement.
    /// </summary>
    private static void CRatEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// One ReadBool to pair with the single WriteBool above; reading more would consume bytes
    /// belonging to something else.
    /// </summary>
    private static object[] CRatEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    /// <summary>
    /// Writes no return value.
    /// </summary>
    private static void CRatEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns null without reading the stream.
    /// </summary>
    private static object CRatEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Reappear uses the same one-bool layout as vanish, so the two messages are indistinguishable
    /// on the wire and only the handler chosen tells them apart.
    /// </summary>
    private static void CRatEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the one bool written by the reappear writer.
    /// </summary>
    private static object[] CRatEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    /// <summary>
    /// No return data for reappear.
    /// </summary>
    private static void CRatEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null result; nothing is consumed.
    /// </summary>
    private static object CRatEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Sends no arguments, so this message adds nothing to either the bit stream or the stack.
    /// </summary>
    private static void CRatEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns an empty array rather than null, so code that counts or loops over the arguments
    /// sees zero of them instead of failing.
    /// </summary>
    private static object[] CRatEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    /// <summary>
    /// Nothing to write for the return value.
    /// </summary>
    private static void CRatEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null result with no read.
    /// </summary>
    private static object CRatEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Zero-argument message, like the visible one; the writer leaves both streams untouched.
    /// </summary>
    private static void CRatEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array for the zero-argument call.
    /// </summary>
    private static object[] CRatEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    /// <summary>
    /// No return data is written.
    /// </summary>
    private static void CRatEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns null and reads nothing.
    /// </summary>
    private static object CRatEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Same layout as the rat engine's background color message: a Vector4 color, then a float.
    /// Keeping the two identical means either reader can decode either stream, but a change to one
    /// is not applied to the other automatically.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the color first, then the float, mirroring the writer above.
    /// </summary>
    private static object[] CRogueBombEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[2];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[1] = p_bs.ReadSingle();
        return finalMessage;
    }

    /// <summary>
    /// Writes no return value.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null return, nothing read.
    /// </summary>
    private static object CRogueBombEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// One bool, under the same boxed-bool rule as the other vanish writers.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Single ReadBool matching the writer.
    /// </summary>
    private static object[] CRogueBombEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    /// <summary>
    /// No return data.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CRogueBombEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// One bool for reappear, identical in layout to vanish.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads back that one bool into a one-slot array.
    /// </summary>
    private static object[] CRogueBombEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueBombEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments; both streams are left as they are.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Zero-length array, so callers see no arguments.
    /// </summary>
    private static object[] CRogueBombEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueBombEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments for this call either.
    /// </summary>
    private static void CRogueBombEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty argument array.
    /// </summary>
    private static object[] CRogueBombEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueBombEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Color as Vector4 followed by a float, the same two-value layout as the other background
    /// color writers; element 0 must be a boxed Color and element 1 a boxed float.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads Vector4 then float, converting the Vector4 back into a Color.
    /// </summary>
    private static object[] CRogueBombHolyEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[2];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[1] = p_bs.ReadSingle();
        return finalMessage;
    }

    /// <summary>
    /// No return data for this engine's background color call.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null return without touching the stream.
    /// </summary>
    private static object CRogueBombHolyEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes the single vanish flag.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the single vanish flag.
    /// </summary>
    private static object[] CRogueBombHolyEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueBombHolyEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombHolyEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes the single reappear flag.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the single reappear flag.
    /// </summary>
    private static object[] CRogueBombHolyEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueBombHolyEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombHolyEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array for the argument-free message.
    /// </summary>
    private static object[] CRogueBombHolyEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueBombHolyEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombHolyEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CRogueBombHolyEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array, same as the visible message.
    /// </summary>
    private static object[] CRogueBombHolyEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueBombHolyEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueBombHolyEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes a single Color as a Vector4 with no trailing float, unlike the background color
    /// messages, so its reader must take exactly one Vector4 and nothing more.
    /// </summary>
    private static void CRogueClawsEffectEngine_SetPlayerRingInAll_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
    }

    /// <summary>
    /// One Vector4 read and cast to Color; a Vector4(0, 1, 0, 1) on the wire becomes Color(0, 1, 0,
    /// 1) in slot 0.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_SetPlayerRingInAll_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return finalMessage;
    }

    /// <summary>
    /// No return value is sent for the ring call.
    /// </summary>
    private static void CRogueClawsEffectEngine_SetPlayerRingInAll_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Null, with nothing read.
    /// </summary>
    private static object CRogueClawsEffectEngine_SetPlayerRingInAll_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes the ring flag as one bool; element 0 must be a boxed bool.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCTogglePlayerRing_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads that one bool back.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCTogglePlayerRing_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCTogglePlayerRing_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCTogglePlayerRing_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Zero-argument call; nothing is written to either stream.
    /// </summary>
    private static void CRogueClawsEffectEngine_DMDeathRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array, as with the other argument-free messages.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_DMDeathRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_DMDeathRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_DMDeathRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Also carries no arguments.
    /// </summary>
    private static void CRogueClawsEffectEngine_DMHitRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array for the argument-free call.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_DMHitRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_DMHitRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_DMHitRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// One bool for the aura toggle.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCToogleInvAura_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the aura flag as the only value.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCToogleInvAura_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCToogleInvAura_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCToogleInvAura_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// One bool for the HUD toggle, written with the same boxed-bool requirement.
    /// </summary>
    private static void CRogueClawsEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the HUD flag into slot 0.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes three Colors back to back as Vector4 values, element 0 first. With no count or tag
    /// between them, the reader tells the three apart only by position, and each element must be a
    /// boxed Color or the cast throws.
    /// </summary>
    private static void CRogueClawsEffectEngine_ApplyColorsRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[1]), p_bs);
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[2]), p_bs);
    }

    /// <summary>
    /// Reads the three Vector4 values in the order written and casts each to Color. Reading only
    /// two would leave the third unread, and reordering the reads would swap colors silently
    /// without any error.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_ApplyColorsRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[3];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[1] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[2] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return finalMessage;
    }

    /// <summary>
    /// No return data for the colors call.
    /// </summary>
    private static void CRogueClawsEffectEngine_ApplyColorsRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CRogueClawsEffectEngine_ApplyColorsRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Same Vector4-then-float layout as the other background color writers in this class.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads Vector4 then float, in the writer's order.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[2];
        finalMessage[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        finalMessage[1] = p_bs.ReadSingle();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes one bool for vanish.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads one bool for vanish.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Writes one bool for reappear.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads one bool for reappear.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[1];
        finalMessage[0] = p_bs.ReadBool();
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array result.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CRogueClawsEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Empty array result.
    /// </summary>
    private static object[] CRogueClawsEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }

    private static void CRogueClawsEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    private static object CRogueClawsEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object finalMessage = null;
        return finalMessage;
    }

    /// <summary>
    /// Carries no arguments, so the bit stream and the stack are both left unchanged.
    /// </summary>
    private static void CRogueCrateEffectEngine_FinishBootle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a zero-length array for the argument-free call, matching the other visibility and
    /// death messages.
    /// </summary>
    private static object[] CRogueCrateEffectEngine_FinishBootle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] finalMessage = new object[0];
        return finalMessage;
    }
}

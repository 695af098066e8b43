/*
 * Converts remote-call arguments and return values to and from a CCriticalBitStream for several
 * actor types, with one static method per call and per direction. A call's Serialization method
 * writes its object[] argument list to the stream, and the matching Deserialization method must
 * read the same fields back, in the same order and with the same types, into a fresh object[].
 * ReturnSerialization and ReturnDeserialization do the same for the single return value. Calls
 * with no arguments write nothing and read back an empty array, and return writers that write
 * nothing pair with readers that give back null. The NetworkViewID stack passes through every
 * method but is only handed on to the CBaseDTO helpers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads the arguments of a parameterless call; no bits are consumed, so the stream position
    /// stays where the next reader expects it.
    /// </summary>
    private static object[] CSwordAndShieldWarriorActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // A zero-length array, not null, so code that counts or walks the arguments sees zero of
        // them instead of failing.
        object[] objArray = new object[0];
        return objArray;
    }

    /// <summary>
    /// No return value crosses the wire for this call, so p_obj is ignored and nothing is written;
    /// the paired reader below must also consume nothing.
    /// </summary>
    private static void CSwordAndShieldWarriorActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Mirrors the empty return writer: reads no bits and yields null as the return value.
    /// </summary>
    private static object CSwordAndShieldWarriorActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Writes the single ExternalExecute argument, which must sit in slot 0 as a CBaseDTO or a
    /// subtype; any other type throws InvalidCastException at the cast, and an empty array throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static void CSwordAndShieldWarriorActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The NetworkViewID stack is passed on here and to DeserializeCBaseDTO; the float, bool
        // and Vector3 helpers in this file do not take it.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Reads back what the ExternalExecute writer produced: one DTO, placed at index 0 so argument
    /// positions line up on both ends.
    /// </summary>
    private static object[] CSwordAndShieldWarriorActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// ExternalExecute sends a bool result back; p_obj must be a boxed bool, since unboxing null
    /// throws NullReferenceException and unboxing any other type throws InvalidCastException.
    /// </summary>
    private static void CSwordAndShieldWarriorActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    /// <summary>
    /// Counterpart of the bool write above; for example, a result of true written by WriteBool
    /// comes back here as a boxed true.
    /// </summary>
    private static object CSwordAndShieldWarriorActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The bool is boxed because every return reader shares the object return type, so null
        // results and bool results pass through one signature.
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes the scale factor as a single-precision float. The element must be a boxed float
    /// exactly: a boxed int 2 or double 2.0 fails the unboxing cast, even though both would convert
    /// to float in ordinary code.
    /// </summary>
    private static void CSwordAndShieldWarriorActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    /// <summary>
    /// Worked example: a sender passing 2.5f writes one float with WriteSingle; this reads one
    /// float and returns new object[] { 2.5f }, so the receiver sees the same value at index 0.
    /// </summary>
    private static object[] CSwordAndShieldWarriorActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// The scale call returns nothing, so no bits are written; anything written here would be left
    /// unread by the null-returning reader below.
    /// </summary>
    private static void CSwordAndShieldWarriorActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without touching the stream, matching the empty return writer above.
    /// </summary>
    private static object CSwordAndShieldWarriorActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Same wire layout as the MultiplyScale writers, one float taken from slot 0, so the payload
    /// alone does not tell the two calls apart.
    /// </summary>
    private static void CWarriorActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    /// <summary>
    /// Reads the one float written above; with a single field the order is trivial, but any added
    /// argument must be read in the same position it is written.
    /// </summary>
    private static object[] CWarriorActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// No return value for this call: nothing is written, and the reader below returns null without
    /// consuming bits.
    /// </summary>
    private static void CWarriorActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CWarriorActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Writes nothing because the call takes no arguments; the reader below stays in step by
    /// reading nothing.
    /// </summary>
    private static void CWarriorActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Gives back a zero-length argument list for the parameterless call, consuming no bits.
    /// </summary>
    private static object[] CWarriorActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[0];
        return objArray;
    }

    /// <summary>
    /// Empty on purpose: this call has no return value to send.
    /// </summary>
    private static void CWarriorActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CWarriorActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Same DTO layout as the sword-and-shield variant: slot 0 must hold a CBaseDTO, written
    /// together with the shared NetworkViewID stack.
    /// </summary>
    private static void CWarriorActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Reads one DTO with the same stack the writer used, returning it as the only argument.
    /// </summary>
    private static object[] CWarriorActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Writes the bool result of ExternalExecute; a null or non-bool p_obj makes the unboxing cast
    /// throw before anything reaches the stream.
    /// </summary>
    private static void CWarriorActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    /// <summary>
    /// Reads the bool result back and boxes it as the call's return value.
    /// </summary>
    private static object CWarriorActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// One float from slot 0; a boxed double such as 1.5 would throw here, so senders must pass
    /// 1.5f.
    /// </summary>
    private static void CWarriorActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    /// <summary>
    /// Reads the scale factor and wraps it as the single argument at index 0.
    /// </summary>
    private static object[] CWarriorActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// No return bits; the matching reader yields null.
    /// </summary>
    private static void CWarriorActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CWarriorActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Banner variant of the DTO writer; the payload is one CBaseDTO at index 0 plus whatever the
    /// DTO helper writes for the stack.
    /// </summary>
    private static void CBannerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Reads one DTO back, using the same stack instance the helper expects.
    /// </summary>
    private static object[] CBannerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Only a boxed bool is accepted; the value written here is what the reader below returns.
    /// </summary>
    private static void CBannerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBannerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes the scale factor; extra elements after index 0 are ignored, since only slot 0 is
    /// read.
    /// </summary>
    private static void CBannerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    /// <summary>
    /// Returns a one-element array, so the argument count on the receiving side is exactly one.
    /// </summary>
    private static object[] CBannerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    private static void CBannerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBannerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Barrel variant: the DTO at slot 0 is cast and written with the stack; a wrong element type
    /// fails at the cast.
    /// </summary>
    private static void CBarrelActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CBarrelActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// A false result is written as a bool too, so the reader always consumes one bool whatever the
    /// outcome.
    /// </summary>
    private static void CBarrelActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBarrelActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// One float per call; two calls in a row put two floats on the stream, each read back by one
    /// call of the reader below.
    /// </summary>
    private static void CBarrelActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBarrelActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// Writes nothing, keeping the return stream empty for this call.
    /// </summary>
    private static void CBarrelActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBarrelActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Frog variant of the DTO argument writer, with the same slot-0 and stack rules as the other
    /// ExternalExecute writers.
    /// </summary>
    private static void CBombFrogActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    /// <summary>
    /// Reads the DTO argument back in the same single-field layout.
    /// </summary>
    private static object[] CBombFrogActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Result must be a boxed bool; a boxed int 1 is not accepted in place of true.
    /// </summary>
    private static void CBombFrogActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBombFrogActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes the scale factor from slot 0 as one float.
    /// </summary>
    private static void CBombFrogActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBombFrogActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// No return data for the scale call.
    /// </summary>
    private static void CBombFrogActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBombFrogActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// The chest deactivation call has no arguments, so nothing is written and the reader below
    /// returns an empty array.
    /// </summary>
    private static void CBossChestActor_RPCDeactivateChest_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Zero-length array for the parameterless deactivation call; no bits are read.
    /// </summary>
    private static object[] CBossChestActor_RPCDeactivateChest_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[0];
        return objArray;
    }

    /// <summary>
    /// Deactivation returns nothing; the reader below answers null.
    /// </summary>
    private static void CBossChestActor_RPCDeactivateChest_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBossChestActor_RPCDeactivateChest_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Writes the rotation argument through the Vector3 helper, which takes no NetworkViewID stack.
    /// Slot 0 must be a boxed Vector3: a Quaternion throws InvalidCastException and null throws
    /// NullReferenceException.
    /// </summary>
    private static void CBossChestActor_RPCSetRotation_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector3((Vector3) p_obj[0], p_bs);
    }

    /// <summary>
    /// Reads one Vector3 with the matching helper and returns it as the only argument, so the
    /// layout written above and the layout read here stay the same.
    /// </summary>
    private static object[] CBossChestActor_RPCSetRotation_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeVector3(p_bs) };
        return objArray;
    }

    /// <summary>
    /// Rotation sends no return value.
    /// </summary>
    private static void CBossChestActor_RPCSetRotation_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBossChestActor_RPCSetRotation_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Boss chest variant of the DTO writer: slot 0 cast to CBaseDTO and written with the stack.
    /// </summary>
    private static void CBossChestActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CBossChestActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Writes the bool result that the reader below unboxes.
    /// </summary>
    private static void CBossChestActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBossChestActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Scale factor as one float; the cast demands a boxed float.
    /// </summary>
    private static void CBossChestActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBossChestActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// Empty return: nothing is written for the scale call.
    /// </summary>
    private static void CBossChestActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBossChestActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Breakable prop variant of the DTO argument writer, same slot-0 and stack rules.
    /// </summary>
    private static void CBreakablePropActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CBreakablePropActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// The bool result goes out as one bool; a null result throws at the unboxing cast.
    /// </summary>
    private static void CBreakablePropActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBreakablePropActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes one float from slot 0; slot 0 must exist, since an empty argument array throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static void CBreakablePropActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBreakablePropActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    /// <summary>
    /// No return value is sent for the scale call.
    /// </summary>
    private static void CBreakablePropActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBreakablePropActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// The in-possessed event call carries no arguments, so the writer is empty and the reader
    /// below returns a zero-length array.
    /// </summary>
    private static void CBreederMiniMeActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Consumes no bits and reports zero arguments.
    /// </summary>
    private static object[] CBreederMiniMeActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[0];
        return objArray;
    }

    private static void CBreederMiniMeActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBreederMiniMeActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// The out-possessed event call also carries no arguments; its read and write sides both touch
    /// no bits.
    /// </summary>
    private static void CBreederMiniMeActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Zero-length argument array, the counterpart of the empty writer above.
    /// </summary>
    private static object[] CBreederMiniMeActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[0];
        return objArray;
    }

    private static void CBreederMiniMeActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBreederMiniMeActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// DTO argument writer for this actor: one CBaseDTO at slot 0, written with the stack.
    /// </summary>
    private static void CBreederMiniMeActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CBreederMiniMeActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Writes the ExternalExecute bool result from the boxed value.
    /// </summary>
    private static void CBreederMiniMeActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBreederMiniMeActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes the scale factor; the reader below reads exactly one float back.
    /// </summary>
    private static void CBreederMiniMeActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBreederMiniMeActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    private static void CBreederMiniMeActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBreederMiniMeActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Bubble variant of the DTO writer, same slot-0 and stack rules.
    /// </summary>
    private static void CBubbleActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CBubbleActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Bool result out; the reader below returns it boxed.
    /// </summary>
    private static void CBubbleActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CBubbleActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// One float at slot 0, which must be a boxed float.
    /// </summary>
    private static void CBubbleActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CBubbleActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    private static void CBubbleActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CBubbleActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// DTO argument writer for the chain actor; its layout must match the reader below.
    /// </summary>
    private static void CChainDeflectiveActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }

    private static object[] CChainDeflectiveActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack) };
        return objArray;
    }

    /// <summary>
    /// Writes the bool result; unboxing rules match the other ExternalExecute return writers.
    /// </summary>
    private static void CChainDeflectiveActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool) p_obj);
    }

    private static object CChainDeflectiveActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = p_bs.ReadBool();
        return obj2;
    }

    /// <summary>
    /// Writes the scale factor as one float.
    /// </summary>
    private static void CChainDeflectiveActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float) p_obj[0]);
    }

    private static object[] CChainDeflectiveActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { p_bs.ReadSingle() };
        return objArray;
    }

    private static void CChainDeflectiveActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CChainDeflectiveActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// The chest deactivation call has no arguments: nothing written, an empty array read back.
    /// </summary>
    private static void CChestActor_RPCDeactivateChest_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CChestActor_RPCDeactivateChest_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[0];
        return objArray;
    }

    private static void CChestActor_RPCDeactivateChest_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CChestActor_RPCDeactivateChest_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Same Vector3 layout as the boss chest rotation: slot 0 written through the helper that takes
    /// no stack.
    /// </summary>
    private static void CChestActor_RPCSetRotation_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector3((Vector3) p_obj[0], p_bs);
    }

    /// <summary>
    /// Reads the rotation Vector3 and returns it as the single argument at index 0.
    /// </summary>
    private static object[] CChestActor_RPCSetRotation_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] objArray = new object[] { CStaticSerializer.DeserializeVector3(p_bs) };
        return objArray;
    }

    private static void CChestActor_RPCSetRotation_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CChestActor_RPCSetRotation_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj2 = null;
        return obj2;
    }

    /// <summary>
    /// Chest variant of the DTO argument writer: slot 0 cast to CBaseDTO, so any other element type
    /// throws before anything is written.
    /// </summary>
    private static void CChestActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The stack is passed on as in every CBaseDTO call, so the receiving side must use
        // DeserializeCBaseDTO with its own stack to read this argument.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO) p_obj[0], p_bs, p_stack);
    }
}

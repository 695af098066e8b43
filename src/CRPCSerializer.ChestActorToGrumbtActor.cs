/*
 * Converts the arguments and return values of networked actor RPC calls to and from a
 * CCriticalBitStream, with a group of static functions for each actor type and RPC method. Within
 * a group, an argument writer takes the call's object[] and a reader rebuilds that object[] from
 * the stream, and a second writer and reader pair does the same for the return value. Nothing in
 * these functions writes a field tag or a length, so each reader must consume exactly what its
 * writer produced, in the same order and types. ExternalExecute sends a command object through
 * CStaticSerializer's DTO routines together with the NetworkViewID stack and answers with a bool.
 * RPCMultiplyScale sends one float, RPCSetRotation sends one Vector3, the argumentless RPCs send
 * nothing, and RPCs without a result write nothing for it and read back null.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    // RPC serializations for CChestActor
    static object[] CChestActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Rebuilds the one-element argument array for CChestActor.ExternalExecute; slot 0 is
        // filled by the DTO decoder, which receives the NetworkViewID stack passed in here
        // unchanged.
        object[] r_values = new object[1];
        // The cast narrows the decoded DTO to CBaseCmd, the type that slot 0 holds on the writing
        // side of each ExternalExecute group; a decoded object of another type fails at this cast.
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// Encodes the bool result of ExternalExecute as one WriteBool; the reader below performs one
    /// ReadBool, and the two must stay a matched pair.
    /// </summary>
    static void CChestActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // This is an unboxing cast, so p_obj must be a boxed bool: a null throws
        // NullReferenceException and any other boxed type throws InvalidCastException before
        // anything is written.
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads back the bool written by the return serializer and hands it out boxed as object; a
    /// true written on the sending side comes back as a boxed true.
    /// </summary>
    static object CChestActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Writes the single float scale factor of RPCMultiplyScale; p_stack goes unused because only a
    /// plain float is written.
    /// </summary>
    static void CChestActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // (float) unboxes, so slot 0 must hold a boxed float exactly: a boxed double 2.0 or a
        // boxed int 2 throws InvalidCastException, while 2f passes and reaches WriteSingle.
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// Reverse of the writer above: for a call made with 1.5f, ReadSingle yields 1.5f, which is
    /// boxed into slot 0 of a freshly allocated one-element array.
    /// </summary>
    static object[] CChestActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    /// <summary>
    /// RPCMultiplyScale produces no result, so nothing is written for it, and the matching reader
    /// consumes no bits either.
    /// </summary>
    static void CChestActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Yields null as the result without reading from the stream, matching the empty return writer
    /// above.
    /// </summary>
    static object CChestActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CChestManaMimicActor
    static void CChestManaMimicActor_RPCDeactivateChest_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// RPCDeactivateChest takes no arguments, so its writer above emits nothing and this reader
    /// consumes nothing from the stream.
    /// </summary>
    static object[] CChestManaMimicActor_RPCDeactivateChest_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // A zero-length array is returned rather than null, so the result still describes a call
        // with zero arguments.
        object[] r_values = new object[0];
        return r_values;
    }
    /// <summary>
    /// No result is written, the same layout as each RPC here whose return reader gives null.
    /// </summary>
    static void CChestManaMimicActor_RPCDeactivateChest_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CChestManaMimicActor_RPCDeactivateChest_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    /// <summary>
    /// Writes the RPCSetRotation argument as a Vector3 through CStaticSerializer, which takes the
    /// stream but not the NetworkViewID stack.
    /// </summary>
    static void CChestManaMimicActor_RPCSetRotation_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Slot 0 must be a boxed Vector3; a Quaternion or any other type fails at this unboxing
        // cast.
        CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
    }
    /// <summary>
    /// Reads the vector back with the counterpart of SerializeVector3; this reader does not know
    /// how many bits the vector took, so the two routines have to be changed together.
    /// </summary>
    static object[] CChestManaMimicActor_RPCSetRotation_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = CStaticSerializer.DeserializeVector3(p_bs);
        return r_values;
    }
    /// <summary>
    /// RPCSetRotation has no result, so the return writer is empty and the reader below returns
    /// null.
    /// </summary>
    static void CChestManaMimicActor_RPCSetRotation_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CChestManaMimicActor_RPCSetRotation_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    /// <summary>
    /// Encodes the command argument of ExternalExecute: the first cast checks that slot 0 is a
    /// CBaseCmd, the second gives SerializeCBaseDTO the CBaseDTO it takes, and the NetworkViewID
    /// stack goes along.
    /// </summary>
    static void CChestManaMimicActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The same p_stack instance flows into the DTO serializer here, whereas the float and
        // Vector3 writers never touch it.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Mirrors the writer above: one DTO read, narrowed to CBaseCmd and placed in slot 0.
    /// </summary>
    static object[] CChestManaMimicActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// Writes the ExternalExecute result in the same single-bool layout as CChestActor, so both
    /// actor types answer in one format.
    /// </summary>
    static void CChestManaMimicActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads the single bool written above; reading any other type here would misalign whatever
    /// follows in the same stream.
    /// </summary>
    static object CChestManaMimicActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Same one-float layout as CChestActor.RPCMultiplyScale.
    /// </summary>
    static void CChestManaMimicActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    /// <summary>
    /// A call with 0.5f comes back from here as an array holding a boxed 0.5f.
    /// </summary>
    static object[] CChestManaMimicActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    /// <summary>
    /// Empty because RPCMultiplyScale has no result.
    /// </summary>
    static void CChestManaMimicActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CChestManaMimicActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CCupActor
    static void CCupActor_RPCRaiseInPossessedEvent_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// RPCRaiseInPossessedEvent carries no arguments, so this reader reads no bits and returns an
    /// empty array.
    /// </summary>
    static object[] CCupActor_RPCRaiseInPossessedEvent_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[0];
        return r_values;
    }
    /// <summary>
    /// Nothing is sent back for this event RPC.
    /// </summary>
    static void CCupActor_RPCRaiseInPossessedEvent_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CCupActor_RPCRaiseInPossessedEvent_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    /// <summary>
    /// RPCRaiseOutPossessedEvent uses the same empty layout as RPCRaiseInPossessedEvent: no
    /// argument bits and no result bits.
    /// </summary>
    static void CCupActor_RPCRaiseOutPossessedEvent_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Allocates a new empty array on each call instead of returning null.
    /// </summary>
    static object[] CCupActor_RPCRaiseOutPossessedEvent_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[0];
        return r_values;
    }
    static void CCupActor_RPCRaiseOutPossessedEvent_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CCupActor_RPCRaiseOutPossessedEvent_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    /// <summary>
    /// CCupActor uses the same ExternalExecute encoding as the chest actors: one CBaseDTO written
    /// with the NetworkViewID stack.
    /// </summary>
    static void CCupActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CCupActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// The bool result is unboxed, so p_obj must be a boxed bool.
    /// </summary>
    static void CCupActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CCupActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// One float per call; for 3f, WriteSingle receives 3f and the reader below returns an array
    /// holding 3f.
    /// </summary>
    static void CCupActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CCupActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CCupActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Nothing was written for the result, so null is produced without reading.
    /// </summary>
    static object CCupActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CDMTrapActor
    static void CDMTrapActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Encodes the CDMTrapActor command in the ExternalExecute layout shared by every actor
        // group here.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Reads one DTO, narrows it to CBaseCmd and returns it as the only argument.
    /// </summary>
    static object[] CDMTrapActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// Writes exactly one bool, which the reader below consumes.
    /// </summary>
    static void CDMTrapActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CDMTrapActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// The scale factor must arrive boxed as a float, since the unboxing cast accepts no other
    /// numeric type.
    /// </summary>
    static void CDMTrapActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CDMTrapActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CDMTrapActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CDMTrapActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CDMTrapCurseActor
    static void CDMTrapCurseActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CDMTrapCurseActor commands are written with the same DTO call and stack as the other
        // trap actors.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CDMTrapCurseActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// Result layout: one bool.
    /// </summary>
    static void CDMTrapCurseActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CDMTrapCurseActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// A single float; a boxed double in slot 0 throws here before anything is written.
    /// </summary>
    static void CDMTrapCurseActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CDMTrapCurseActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CDMTrapCurseActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CDMTrapCurseActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CDMTrapIceActor
    static void CDMTrapIceActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CDMTrapIceActor follows the same ExternalExecute layout, so a command written by one
        // trap group can be decoded by another group's reader.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CDMTrapIceActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CDMTrapIceActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CDMTrapIceActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Same float format; the reader below restores exactly one value into a one-element array.
    /// </summary>
    static void CDMTrapIceActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CDMTrapIceActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CDMTrapIceActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CDMTrapIceActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CDMTrapMineActor
    static void CDMTrapMineActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CDMTrapMineActor command: the CBaseCmd type check happens at the first cast, before any
        // bits are written.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CDMTrapMineActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CDMTrapMineActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CDMTrapMineActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Writes the float with no other data, so RPCMultiplyScale for this actor costs only what
    /// WriteSingle writes.
    /// </summary>
    static void CDMTrapMineActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CDMTrapMineActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CDMTrapMineActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CDMTrapMineActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CDMTrapMonsterTeleportActor
    static void CDMTrapMonsterTeleportActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CDMTrapMonsterTeleportActor sends its command through CStaticSerializer with the
        // NetworkViewID stack, like the other ExternalExecute writers.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CDMTrapMonsterTeleportActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CDMTrapMonsterTeleportActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Returns the decoded bool boxed as object.
    /// </summary>
    static object CDMTrapMonsterTeleportActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    static void CDMTrapMonsterTeleportActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CDMTrapMonsterTeleportActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CDMTrapMonsterTeleportActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CDMTrapMonsterTeleportActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CEletricOrbActor
    static void CEletricOrbActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CEletricOrbActor uses the same ExternalExecute encoding; the type name is used as it
        // stands in these function names.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CEletricOrbActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CEletricOrbActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CEletricOrbActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Scale factor written as one float.
    /// </summary>
    static void CEletricOrbActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CEletricOrbActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CEletricOrbActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CEletricOrbActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CEnvironmentActor
    static void CEnvironmentActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CEnvironmentActor ExternalExecute writer: same DTO layout and the same stack handling.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CEnvironmentActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CEnvironmentActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CEnvironmentActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// For a scale of 2f the stream receives 2f via WriteSingle, and the reader below returns {2f}.
    /// </summary>
    static void CEnvironmentActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CEnvironmentActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CEnvironmentActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CEnvironmentActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CFirewallActor
    static void CFirewallActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CFirewallActor command writer with the shared CBaseCmd/CBaseDTO cast chain.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CFirewallActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CFirewallActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CFirewallActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Float scale argument; the return writer below stays empty because there is no result.
    /// </summary>
    static void CFirewallActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CFirewallActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CFirewallActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CFirewallActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CGrabbableActor
    static void CGrabbableActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CGrabbableActor follows the same command layout.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    static object[] CGrabbableActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    static void CGrabbableActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    static object CGrabbableActor_ExternalExecute_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        bool r_value = p_bs.ReadBool();
        return r_value;
    }
    /// <summary>
    /// Slot 0 must be a boxed float for this unboxing cast to succeed.
    /// </summary>
    static void CGrabbableActor_RPCMultiplyScale_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    static object[] CGrabbableActor_RPCMultiplyScale_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = p_bs.ReadSingle();
        return r_values;
    }
    static void CGrabbableActor_RPCMultiplyScale_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    static object CGrabbableActor_RPCMultiplyScale_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object r_value = null;
        return r_value;
    }
    // RPC serializations for CGrumbtActor
    static void CGrumbtActor_ExternalExecute_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // CGrumbtActor command writer: same cast chain and NetworkViewID stack as the other
        // actors.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    /// <summary>
    /// Reads one DTO and narrows it to CBaseCmd for slot 0, mirroring the writer above.
    /// </summary>
    static object[] CGrumbtActor_ExternalExecute_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] r_values = new object[1];
        r_values[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return r_values;
    }
    /// <summary>
    /// Writes the bool result; p_obj must be a boxed bool or the unboxing cast throws.
    /// </summary>
    static void CGrumbtActor_ExternalExecute_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
}

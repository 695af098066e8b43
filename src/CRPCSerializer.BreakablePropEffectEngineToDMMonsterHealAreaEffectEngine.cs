/*
 * Converts the arguments and results of remote calls on several effect engine types to and from a
 * CCriticalBitStream, using one static method per direction per call. Each call has four methods:
 * a Serialization that writes the entries of an object array to the stream, a Deserialization that
 * reads them back into a new array, and a Return pair that writes nothing and reads back null. The
 * stream holds no tags or counts, so a reader gets the right values only by reading the same types
 * in the same order the writer used. Three argument layouts recur: a color followed by a float, a
 * single bool, and no arguments. None of these methods uses the NetworkViewID stack passed to
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads nothing and yields null, which keeps it in step with a return serializer that writes
    /// zero bits. Reading a value here would consume bits the sender never wrote.
    /// </summary>
    private static object CBreakablePropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Unboxes the first argument as bool. Any other boxed type, such as an int 1, throws
    /// InvalidCastException, and a null entry throws NullReferenceException; either way the throw
    /// comes before anything is written. Entries after index 0 are ignored.
    /// </summary>
    private static void CBreakablePropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Builds a one-element array so the receiver gets exactly the one argument the sender wrote.
    /// The bool read here is the one written by the matching Serialization just above.
    /// </summary>
    private static object[] CBreakablePropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    /// <summary>
    /// Writes nothing, so whatever value p_obj holds is dropped and the call carries no result on
    /// the wire.
    /// </summary>
    private static void CBreakablePropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CBreakablePropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Takes no arguments, so the stream is left untouched. p_obj is never read, which means an
    /// empty or longer array makes no difference.
    /// </summary>
    private static void CBreakablePropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Returns a zero-length array instead of null, so a caller can read its Length as zero without
    /// a null check.
    /// </summary>
    private static object[] CBreakablePropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CBreakablePropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CBreakablePropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Like the visibility call before it, this call has no arguments and writes no bits.
    /// </summary>
    private static void CBreakablePropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Reads nothing, which matches the zero bits its Serialization wrote, and returns an empty
    /// argument array.
    /// </summary>
    private static object[] CBreakablePropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CBreakablePropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Always returns null. This agrees with the return serializer above, which writes nothing.
    /// </summary>
    private static object CBreakablePropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Converts the first argument to a Vector4 for SerializeVector4 and then writes the second as
    /// a single. The inner cast unboxes p_obj[0] as Color, so it must hold a boxed Color; a boxed
    /// Vector4 fails that unbox. Likewise p_obj[1] must be a boxed float: an argument written as
    /// 0.5 is a boxed double and throws, while 0.5f works.
    /// </summary>
    private static void CChestEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Reads back in write order, vector first and then the float, and converts the vector to a
    /// Color. Unity maps Color r, g, b, a to Vector4 x, y, z, w and back, so Color(1, 0.5, 0, 1) is
    /// sent as (1, 0.5, 0, 1) and rebuilt as the same color. Reading the float first would misalign
    /// both values.
    /// </summary>
    private static object[] CChestEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    /// <summary>
    /// Result is not sent, so the caller of this call gets nothing back through the stream.
    /// </summary>
    private static void CChestEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CChestEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// One bool is the entire payload for this call; its value is whatever the caller boxed at
    /// index 0.
    /// </summary>
    private static void CChestEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Consumes exactly one bool, the same amount its Serialization wrote, and wraps it in a
    /// one-element argument array.
    /// </summary>
    private static object[] CChestEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CChestEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Produces null without touching the stream.
    /// </summary>
    private static object CChestEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Same wire layout as the vanish call: a single bool. That means these two calls can only be
    /// told apart by whatever routes the call, not by their bits.
    /// </summary>
    private static void CChestEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads the single bool its Serialization wrote, giving a one-element argument array.
    /// </summary>
    private static object[] CChestEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CChestEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CChestEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// No payload: the argument array is ignored and zero bits go to the stream.
    /// </summary>
    private static void CChestEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Matches its empty Serialization by reading nothing and returning a zero-length array.
    /// </summary>
    private static object[] CChestEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CChestEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CChestEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Writes no bits. Any entries in p_obj would be lost silently rather than rejected.
    /// </summary>
    private static void CChestEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Empty argument array, not null, read from zero bits.
    /// </summary>
    private static object[] CChestEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CChestEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Null result with no read, which mirrors the empty return writer above it.
    /// </summary>
    private static object CChestEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Color then float, in this order, must match the reads in the Deserialization that follows.
    /// If a field is added, both methods need the same change in the same position.
    /// </summary>
    private static void CCupBladesEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Rebuilds two entries: a Color at index 0 and a float at index 1. This is the same index
    /// layout the Serialization expected.
    /// </summary>
    private static object[] CCupBladesEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    private static void CCupBladesEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Returns null; the stream is not read, so its position stays where the argument reads left
    /// it.
    /// </summary>
    private static object CCupBladesEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Casts index 0 to bool before writing. A p_obj shorter than one element throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static void CCupBladesEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads one bool into a fresh array of length one.
    /// </summary>
    private static object[] CCupBladesEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CCupBladesEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CCupBladesEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Single-bool layout, identical to the vanish call of this type.
    /// </summary>
    private static void CCupBladesEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads the one bool back into a one-element array.
    /// </summary>
    private static object[] CCupBladesEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CCupBladesEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CCupBladesEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// No arguments and nothing written.
    /// </summary>
    private static void CCupBladesEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Reads nothing and returns an empty array.
    /// </summary>
    private static object[] CCupBladesEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CCupBladesEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CCupBladesEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Zero bits, so a null or empty p_obj is fine here because it is never indexed.
    /// </summary>
    private static void CCupBladesEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Zero-length result array, matching the empty write.
    /// </summary>
    private static object[] CCupBladesEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CCupBladesEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Returns null; no result value travels for this call.
    /// </summary>
    private static object CCupBladesEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Writes the Color through its Vector4 form, then the float. Both unboxes need the exact boxed
    /// types: Color at index 0 and float at index 1.
    /// </summary>
    private static void CCupEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Reads the vector before the float and turns it back into a Color. For example, a sent
    /// Color(0, 0, 1, 0.5) arrives as Color(0, 0, 1, 0.5).
    /// </summary>
    private static object[] CCupEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    private static void CCupEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// No read, null result.
    /// </summary>
    private static object CCupEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Payload is one bool taken from index 0.
    /// </summary>
    private static void CCupEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// One bool read, one-element array returned.
    /// </summary>
    private static object[] CCupEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CCupEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Null with no stream access.
    /// </summary>
    private static object CCupEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// One bool, the same layout as the vanish call above it.
    /// </summary>
    private static void CCupEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads the single bool into a one-element array.
    /// </summary>
    private static object[] CCupEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CCupEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CCupEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Nothing written for this argument-less call.
    /// </summary>
    private static void CCupEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Reads nothing and returns an empty array.
    /// </summary>
    private static object[] CCupEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CCupEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CCupEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// No bits written; p_obj is ignored.
    /// </summary>
    private static void CCupEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Zero-length array matching the empty write.
    /// </summary>
    private static object[] CCupEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CCupEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Returns null; the stream is not read.
    /// </summary>
    private static object CCupEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Layout is the Vector4 form of the color followed by one single; p_obj entries beyond index 1
    /// are ignored.
    /// </summary>
    private static void CDMActorEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Reads in the same order, vector then single, into a two-element array. The returned Color
    /// carries the same r, g, b, a as the sent one.
    /// </summary>
    private static object[] CDMActorEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    private static void CDMActorEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Null result; no bits are read for it.
    /// </summary>
    private static object CDMActorEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Writes a single bool unboxed from index 0.
    /// </summary>
    private static void CDMActorEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads one bool into a new array of length one.
    /// </summary>
    private static object[] CDMActorEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CDMActorEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMActorEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Bool payload, as for the vanish call.
    /// </summary>
    private static void CDMActorEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads the one bool back.
    /// </summary>
    private static object[] CDMActorEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CDMActorEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMActorEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// No arguments; nothing is written.
    /// </summary>
    private static void CDMActorEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Zero-length argument array from zero bits.
    /// </summary>
    private static object[] CDMActorEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CDMActorEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMActorEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Zero bits are written for this call.
    /// </summary>
    private static void CDMActorEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Empty array, not null.
    /// </summary>
    private static object[] CDMActorEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CDMActorEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CDMActorEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Color is converted to Vector4 for the write and the float follows it. A wrong boxed type at
    /// either index throws before or between the writes.
    /// </summary>
    private static void CDMCursorEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Reads the vector then the float and rebuilds the Color, returning both in a two-element
    /// array.
    /// </summary>
    private static object[] CDMCursorEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    private static void CDMCursorEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Null result with no read.
    /// </summary>
    private static object CDMCursorEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// One bool from index 0 makes up the whole payload.
    /// </summary>
    private static void CDMCursorEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads one bool into a one-element array.
    /// </summary>
    private static object[] CDMCursorEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CDMCursorEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMCursorEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Single bool, the same layout as the vanish call.
    /// </summary>
    private static void CDMCursorEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads back the one bool.
    /// </summary>
    private static object[] CDMCursorEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    private static void CDMCursorEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMCursorEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// Nothing is written for this call.
    /// </summary>
    private static void CDMCursorEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Empty argument array from zero bits.
    /// </summary>
    private static object[] CDMCursorEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CDMCursorEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    private static object CDMCursorEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// No payload is written.
    /// </summary>
    private static void CDMCursorEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { /*nothing*/ }
    /// <summary>
    /// Zero-length array matching the empty write.
    /// </summary>
    private static object[] CDMCursorEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[0]; return _obj; }
    private static void CDMCursorEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Returns null and leaves the stream untouched.
    /// </summary>
    private static object CDMCursorEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }

    /// <summary>
    /// Writes the color as a Vector4 and then the float, in the order the matching Deserialization
    /// reads them.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs); p_bs.WriteSingle((float)p_obj[1]); }
    /// <summary>
    /// Reads the vector and then the float, giving Color at index 0 and float at index 1.
    /// </summary>
    private static object[] CDMMonsterHealAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[2]; _obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs); _obj[1] = p_bs.ReadSingle(); return _obj; }
    private static void CDMMonsterHealAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
    /// <summary>
    /// Null result; nothing is read.
    /// </summary>
    private static object CDMMonsterHealAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object _r = null; return _r; }
    /// <summary>
    /// A single bool from index 0 is the whole payload.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { p_bs.WriteBool((bool)p_obj[0]); }
    /// <summary>
    /// Reads exactly one bool, matching the write above it.
    /// </summary>
    private static object[] CDMMonsterHealAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { object[] _obj = new object[1]; _obj[0] = p_bs.ReadBool(); return _obj; }
    /// <summary>
    /// Writes nothing, so the vanish call returns no value on the wire.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) { }
}

/*
 * Converts the arguments of effect-engine remote calls to and from a CCriticalBitStream, using a
 * set of static methods per call. A Serialization method unboxes each element of the object[]
 * argument list and writes it. A Deserialization method reads the same values in the same order
 * and boxes them into a fresh object[]. ReturnSerialization and ReturnDeserialization handle the
 * call's result. Every pair shown writes and reads in the same order, because the stream carries
 * no tags or counts and a mismatch would shift every later value. The arguments are bools, floats
 * and Unity Colors, and the Colors go through CStaticSerializer's Vector4 helpers; none of the
 * result methods here touch the stream.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads nothing from p_bs and returns null, so whatever follows in the stream is left for the
    /// next reader.
    /// </summary>
    static object CImpThugEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes the one bool argument. p_obj[0] must hold a boxed bool: the unboxing cast throws
    /// InvalidCastException for any other boxed type and NullReferenceException for null. An empty
    /// array throws IndexOutOfRangeException, and elements past index 0 are ignored.
    /// </summary>
    static void CImpThugEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads exactly one bool and returns it boxed in a new one-element array, so a call sent with
    /// true arrives as { true }.
    /// </summary>
    static object[] CImpThugEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing, so the paired ReturnDeserialization below has nothing to read and the two
    /// sides stay in step.
    /// </summary>
    static void CImpThugEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Consumes no bits and yields null.
    /// </summary>
    static object CImpThugEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// A call with no arguments: nothing is written and p_obj is never indexed, so a null, empty or
    /// longer array all pass through without error.
    /// </summary>
    static void CImpThugEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a new empty array rather than null, so the receiver gets an argument list of length
    /// 0 for a call that sent none.
    /// </summary>
    static object[] CImpThugEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// No result is written.
    /// </summary>
    static void CImpThugEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null without reading.
    /// </summary>
    static object CImpThugEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Nothing is written and p_obj is never read, the same as RPCBecameVisible above.
    /// </summary>
    static void CImpThugEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Reads nothing and hands back a fresh zero-length argument array.
    /// </summary>
    static object[] CImpThugEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing to p_bs.
    /// </summary>
    static void CImpThugEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null and leaves p_bs untouched.
    /// </summary>
    static object CImpThugEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Unboxes p_obj[0] as a Color and passes it to SerializeVector4, relying on Unity's implicit
    /// Color-to-Vector4 conversion, which maps r, g, b, a onto x, y, z, w. A boxed Vector4 in
    /// p_obj[0] will not unbox as Color and throws InvalidCastException.
    /// </summary>
    static void CMageEffectEngine_SetPlayerRingInAll_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
    }

    /// <summary>
    /// Reads a Vector4 and converts it to Color before boxing, so the element's boxed type is
    /// Color. For example, Color(0.2, 0.4, 0.6, 1) goes out as the vector (0.2, 0.4, 0.6, 1) and
    /// comes back as the same Color.
    /// </summary>
    static object[] CMageEffectEngine_SetPlayerRingInAll_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return rpcData;
    }

    
    /// <summary>
    /// No result data for this call.
    /// </summary>
    static void CMageEffectEngine_SetPlayerRingInAll_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null without consuming bits.
    /// </summary>
    static object CMageEffectEngine_SetPlayerRingInAll_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Same one-bool layout as the other toggle calls in this class: a single bool at index 0,
    /// unboxed strictly as bool.
    /// </summary>
    static void CMageEffectEngine_RPCTogglePlayerRing_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns the bool boxed in a new one-element array.
    /// </summary>
    static object[] CMageEffectEngine_RPCTogglePlayerRing_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_RPCTogglePlayerRing_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageEffectEngine_RPCTogglePlayerRing_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written for this call.
    /// </summary>
    static void CMageEffectEngine_DMDeathRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a fresh empty array, so receivers see a zero-length argument list.
    /// </summary>
    static object[] CMageEffectEngine_DMDeathRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_DMDeathRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageEffectEngine_DMDeathRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written, and p_obj is never indexed.
    /// </summary>
    static void CMageEffectEngine_DMHitRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Reads nothing and returns a new zero-length array.
    /// </summary>
    static object[] CMageEffectEngine_DMHitRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// No result is written.
    /// </summary>
    static void CMageEffectEngine_DMHitRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Null is returned and p_bs is not read.
    /// </summary>
    static object CMageEffectEngine_DMHitRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// One bool argument, unboxed strictly. A boxed int such as 1 in p_obj[0] would throw rather
    /// than be read as true.
    /// </summary>
    static void CMageEffectEngine_RPCToogleInvAura_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads back the single bool written above.
    /// </summary>
    static object[] CMageEffectEngine_RPCToogleInvAura_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_RPCToogleInvAura_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageEffectEngine_RPCToogleInvAura_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes the single bool. Index 0 must exist and hold a boxed bool.
    /// </summary>
    static void CMageEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns { value } for the one bool read.
    /// </summary>
    static object[] CMageEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null.
    /// </summary>
    static object CMageEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes three Colors back to back in index order 0, 1, 2, each as a Vector4. The stream holds
    /// no count or separator, so p_obj needs at least three elements, each a boxed Color, and the
    /// reader relies on exactly three Vector4 values in this order.
    /// </summary>
    static void CMageEffectEngine_ApplyColorsRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
CStaticSerializer.SerializeVector4((Color)p_obj[1], p_bs);
CStaticSerializer.SerializeVector4((Color)p_obj[2], p_bs);
    }

    /// <summary>
    /// Reads the three Colors in the order they were written, so the first Vector4 on the stream
    /// lands in rpcData[0]. Reordering these reads without reordering the writes would swap colors
    /// at the receiver without any error.
    /// </summary>
    static object[] CMageEffectEngine_ApplyColorsRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[3];
        rpcData[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
rpcData[1] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
rpcData[2] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing for the result.
    /// </summary>
    static void CMageEffectEngine_ApplyColorsRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageEffectEngine_ApplyColorsRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes a Color and then a float. p_obj[1] must be a boxed float exactly: unboxing a boxed
    /// double or int as float throws InvalidCastException even when the value would fit, so an
    /// argument of 0.5 instead of 0.5f fails here.
    /// </summary>
    static void CMageEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
// The float follows the Color's Vector4 directly, so the reader must take the Color first to reach
// it.
p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the Color first and the float second, matching the write order. Arguments (Color(1, 0,
    /// 0, 1), 0.75f) come back as { Color(1, 0, 0, 1), 0.75f }, with the float boxed as float.
    /// </summary>
    static object[] CMageEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[2];
        rpcData[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
rpcData[1] = p_bs.ReadSingle();
        return rpcData;
    }

    
    /// <summary>
    /// No result is written.
    /// </summary>
    static void CMageEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// One bool argument written from index 0, unboxed strictly as bool.
    /// </summary>
    static void CMageEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the one bool and boxes it into a new one-element array.
    /// </summary>
    static object[] CMageEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without consuming bits.
    /// </summary>
    static object CMageEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Same single-bool layout as RPCVanishMesh above.
    /// </summary>
    static void CMageEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns the bool read, boxed at index 0.
    /// </summary>
    static object[] CMageEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null.
    /// </summary>
    static object CMageEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes nothing; p_obj is not accessed.
    /// </summary>
    static void CMageEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a new empty array for this call, which has no arguments.
    /// </summary>
    static object[] CMageEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written.
    /// </summary>
    static void CMageEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Reads nothing and returns a zero-length array.
    /// </summary>
    static object[] CMageEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Same layout as the CMageEffectEngine version: one Color encoded as a Vector4, then one float
    /// that must be a boxed float.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the Color, then the float, in the order written.
    /// </summary>
    static object[] CMageElectricOrbEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[2];
        rpcData[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
rpcData[1] = p_bs.ReadSingle();
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricOrbEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes one bool from p_obj[0].
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads one bool into a new one-element array.
    /// </summary>
    static object[] CMageElectricOrbEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricOrbEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Same single-bool layout as RPCVanishMesh in this class.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns { value } for the bool read.
    /// </summary>
    static object[] CMageElectricOrbEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// No result is written.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null without reading.
    /// </summary>
    static object CMageElectricOrbEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written, and p_obj is never indexed.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a fresh empty argument array.
    /// </summary>
    static object[] CMageElectricOrbEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricOrbEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes nothing for this call, which has no arguments.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a zero-length array.
    /// </summary>
    static object[] CMageElectricOrbEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageElectricOrbEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricOrbEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Color then float, the same wire layout as the other RPCSetBackgroundColor serializers in
    /// this file. p_obj[1] must unbox as float.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the Color first and the float second, matching the writes above.
    /// </summary>
    static object[] CMageElectricProjectileEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[2];
        rpcData[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
rpcData[1] = p_bs.ReadSingle();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricProjectileEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes a single bool from index 0.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the bool back into a new one-element array.
    /// </summary>
    static object[] CMageElectricProjectileEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null.
    /// </summary>
    static object CMageElectricProjectileEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Single-bool layout, the same as RPCVanishMesh here.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns the bool boxed at index 0.
    /// </summary>
    static object[] CMageElectricProjectileEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageElectricProjectileEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments: nothing is written and p_obj is not read.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a new empty array.
    /// </summary>
    static object[] CMageElectricProjectileEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricProjectileEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes nothing for this call, which has no arguments.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Reads nothing and returns a zero-length array.
    /// </summary>
    static object[] CMageElectricProjectileEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// No result is written.
    /// </summary>
    static void CMageElectricProjectileEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageElectricProjectileEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written, and p_obj may be null or empty.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a fresh zero-length argument list.
    /// </summary>
    static object[] CMageMeleeEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageMeleeEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Returns a new empty array.
    /// </summary>
    static object[] CMageMeleeEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Yields null without reading.
    /// </summary>
    static object CMageMeleeEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// No arguments are written for this call.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }

    /// <summary>
    /// Reads nothing and returns a zero-length array.
    /// </summary>
    static object[] CMageMeleeEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[0];
        
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing.
    /// </summary>
    static void CMageMeleeEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null.
    /// </summary>
    static object CMageMeleeEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes one bool from p_obj[0], the same layout as CMageEffectEngine_ToggleHUD.
    /// </summary>
    static void CMageMeleeEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns the bool boxed in a one-element array.
    /// </summary>
    static object[] CMageMeleeEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// No result data.
    /// </summary>
    static void CMageMeleeEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    static object CMageMeleeEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object _ret = null;

        

        return _ret;
    }

    /// <summary>
    /// Writes a single bool. Anything other than a boxed bool at index 0 makes the cast throw.
    /// </summary>
    static void CMageMeleeEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the one bool back, so a call sent with false arrives as { false }.
    /// </summary>
    static object[] CMageMeleeEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] rpcData = new object[1];
        rpcData[0] = p_bs.ReadBool();
        return rpcData;
    }

    
    /// <summary>
    /// Writes nothing to p_bs.
    /// </summary>
    static void CMageMeleeEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
}

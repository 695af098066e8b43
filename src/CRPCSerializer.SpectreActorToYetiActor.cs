/*
 * Converts remote-call arguments and return values for a set of actor classes to and from a
 * CCriticalBitStream. Each call is handled by up to four static methods: one writes the argument
 * array, one rebuilds that array from the stream, one writes the return value and one reads it
 * back. Each writer and its reader must handle the same values in the same order, or the reader's
 * position no longer matches the writer's. ExternalExecute carries one CBaseCmd argument, which is
 * passed to CStaticSerializer along with the NetworkViewID stack, and a bool result.
 * RPCMultiplyScale carries one float and no result. RPCRaiseInPossessedEvent and
 * RPCRaiseOutPossessedEvent carry nothing either way, so their writers are empty and their readers
 * return an empty array or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    #region CSpectreActor
    /// <summary>
    /// Reads the bool result of ExternalExecute back from the stream and returns it boxed as
    /// object. The stream must be positioned where the matching bool was written, or the value read
    /// belongs to some other field.
    /// </summary>
    private static object CSpectreActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Writes the single float argument of RPCMultiplyScale. The caller's array must hold an
    /// element at index 0, or indexing throws IndexOutOfRangeException. Any extra elements are
    /// ignored and never reach the stream.
    /// </summary>
    private static void CSpectreActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        // The cast unboxes, so p_obj[0] must be exactly a boxed float. A boxed double or a boxed
        // int such as 2 throws InvalidCastException instead of converting, and null throws
        // NullReferenceException.
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Rebuilds the RPCMultiplyScale argument array by reading one float, mirroring the writer
    /// above. For a call sent with {2.5f}, the writer puts one float on the stream, and this
    /// returns a one-element array holding the float the stream yields.
    /// </summary>
    private static object[] CSpectreActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        // The float is boxed into the object array, so code that unboxes it later must also cast
        // to float.
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// RPCMultiplyScale sends no result, so no bits are written for it and p_obj is never
    /// inspected.
    /// </summary>
    private static void CSpectreActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Pairs with the empty writer above. Because nothing was written, nothing is read, the stream
    /// position is left unchanged, and null stands for the absent result.
    /// </summary>
    private static object CSpectreActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CThugEnemyActor
    /// <summary>
    /// Writes the bool that ExternalExecute reports back. p_obj must be a boxed bool; null or any
    /// other type makes the unboxing cast throw before anything is written.
    /// </summary>
    private static void CThugEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Counterpart of the writer above: reads exactly one bool. For example, a true written there
    /// comes back here as a boxed true.
    /// </summary>
    private static object CThugEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Encodes the ExternalExecute command argument by passing it, with the stream and the
    /// NetworkViewID stack, to CStaticSerializer.SerializeCBaseDTO. How the command's fields are
    /// laid out on the stream is decided there, not here.
    /// </summary>
    private static void CThugEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        // This is a reference cast. An object that is not a CBaseCmd throws InvalidCastException,
        // while null passes through the cast unchanged to SerializeCBaseDTO.
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Reverses the writer above. It asks CStaticSerializer.DeserializeCBaseDTO to decode one DTO
    /// from the stream, passes the same stack along, and wraps the result as the call's only
    /// argument.
    /// </summary>
    private static object[] CThugEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        // If the decoded DTO is not a CBaseCmd, the cast throws InvalidCastException; a null
        // result is stored as null.
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Uses the same layout as the other RPCMultiplyScale writers here: one WriteSingle of element
    /// 0 and nothing else.
    /// </summary>
    private static void CThugEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the one float written above. If this read a different type or count, the stream
    /// position would fall out of step with the writer.
    /// </summary>
    private static object[] CThugEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// RPCMultiplyScale has no result data. This method stays empty so that it agrees with the
    /// matching reader, which reads nothing.
    /// </summary>
    private static void CThugEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without touching the stream.
    /// </summary>
    private static object CThugEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// RPCRaiseInPossessedEvent takes no arguments, so nothing is written, and whatever p_obj
    /// holds, even null, is ignored.
    /// </summary>
    private static void CThugEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length array rather than null, so the caller gets an argument list whose
    /// Length is 0 instead of a null reference.
    /// </summary>
    private static object[] CThugEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// The possessed events send no result either, so this writes nothing.
    /// </summary>
    private static void CThugEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Matches the empty writer: reads nothing and returns null.
    /// </summary>
    private static object CThugEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// RPCRaiseOutPossessedEvent uses the same empty layout as the In event, so no argument bits
    /// are written.
    /// </summary>
    private static void CThugEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads zero arguments; the new object[0] keeps the result non-null.
    /// </summary>
    private static object[] CThugEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes nothing, in step with the reader below.
    /// </summary>
    private static void CThugEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null and leaves the stream where it was.
    /// </summary>
    private static object CThugEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CSpiderActor
    /// <summary>
    /// Writes the ExternalExecute result as one bool. Both true and false take the same single
    /// write, so the reader can always consume exactly one bool.
    /// </summary>
    private static void CSpiderActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Reads that one bool back. For example, a false written by the sender is returned as a boxed
    /// false.
    /// </summary>
    private static object CSpiderActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Delegates encoding of the CBaseCmd argument to CStaticSerializer, which receives the stream
    /// and the NetworkViewID stack unchanged.
    /// </summary>
    private static void CSpiderActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Builds a one-element argument array from the DTO that CStaticSerializer decodes. The read
    /// must come from the same stream that SerializeCBaseDTO wrote to, so the two calls consume the
    /// same data.
    /// </summary>
    private static object[] CSpiderActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes the scale factor exactly as given. No range check is made, so 0, negative values or
    /// NaN go onto the stream just like 1.5f.
    /// </summary>
    private static void CSpiderActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the scale factor into slot 0. A round trip of 0.5f gives an array of length 1 whose
    /// element unboxes to the float read.
    /// </summary>
    private static object[] CSpiderActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// No result for RPCMultiplyScale, so nothing is written.
    /// </summary>
    private static void CSpiderActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Nothing was written for the result, so nothing is read, and null is returned.
    /// </summary>
    private static object CSpiderActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// No arguments for RPCRaiseInPossessedEvent, so the stream is left untouched.
    /// </summary>
    private static void CSpiderActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// An empty but non-null argument array mirrors the empty writer above.
    /// </summary>
    private static object[] CSpiderActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// The In event sends no result.
    /// </summary>
    private static void CSpiderActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CSpiderActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// The Out event has no arguments, so nothing is written.
    /// </summary>
    private static void CSpiderActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads zero arguments and returns a fresh empty array on each call.
    /// </summary>
    private static object[] CSpiderActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// No result bits are written.
    /// </summary>
    private static void CSpiderActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null and leaves the stream position unchanged.
    /// </summary>
    private static object CSpiderActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CStalkerEnemyActor
    /// <summary>
    /// Writes the ExternalExecute outcome. The unboxing cast requires a boxed bool, so a null
    /// result throws NullReferenceException here.
    /// </summary>
    private static void CStalkerEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Consumes one bool, matching the single WriteBool above.
    /// </summary>
    private static object CStalkerEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Passes the first argument to CStaticSerializer.SerializeCBaseDTO as a CBaseCmd. The array
    /// must hold at least one element, and only element 0 is sent.
    /// </summary>
    private static void CStalkerEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Recreates the argument list from one decoded DTO, so the receiver sees the same argument
    /// count (one) that the sender wrote.
    /// </summary>
    private static object[] CStalkerEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes the first argument as one float; a boxed int such as 3 fails the unboxing cast
    /// instead of being widened.
    /// </summary>
    private static void CStalkerEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads one float, mirroring the single write above.
    /// </summary>
    private static object[] CStalkerEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// Writes nothing, because RPCMultiplyScale has no result.
    /// </summary>
    private static void CStalkerEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads nothing and gives back null.
    /// </summary>
    private static object CStalkerEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// Writes nothing, because the In possessed event carries no data.
    /// </summary>
    private static void CStalkerEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Rebuilds an empty argument array so that the count matches the zero values written.
    /// </summary>
    private static object[] CStalkerEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// No result data is written.
    /// </summary>
    private static void CStalkerEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null and leaves the stream as it was.
    /// </summary>
    private static object CStalkerEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// Writes nothing, because the Out possessed event carries no data either.
    /// </summary>
    private static void CStalkerEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns an empty array, keeping argument count zero on both sides.
    /// </summary>
    private static object[] CStalkerEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// No result data is written.
    /// </summary>
    private static void CStalkerEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads nothing and returns null.
    /// </summary>
    private static object CStalkerEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CTankEnemyActor
    /// <summary>
    /// Writes the bool result of ExternalExecute as the only value for this return.
    /// </summary>
    private static void CTankEnemyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Reads back that single bool.
    /// </summary>
    private static object CTankEnemyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// The CBaseCmd argument is encoded by CStaticSerializer; this method only casts and forwards
    /// it with the stream and stack.
    /// </summary>
    private static void CTankEnemyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Reads one DTO through CStaticSerializer and stores it as argument 0. The cast to CBaseCmd
    /// throws if the decoded object is of an unrelated type.
    /// </summary>
    private static object[] CTankEnemyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes one float for the scale factor. An array that is empty or null throws before anything
    /// reaches the stream.
    /// </summary>
    private static void CTankEnemyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the float back into a one-element array; the read count of one matches the write count
    /// above.
    /// </summary>
    private static object[] CTankEnemyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// RPCMultiplyScale returns nothing, so this is empty.
    /// </summary>
    private static void CTankEnemyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// With no result bits to read, this returns null.
    /// </summary>
    private static object CTankEnemyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// The In possessed event writes no bits.
    /// </summary>
    private static void CTankEnemyActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns an empty argument array that matches the empty write.
    /// </summary>
    private static object[] CTankEnemyActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result.
    /// </summary>
    private static void CTankEnemyActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CTankEnemyActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// The Out possessed event writes no bits.
    /// </summary>
    private static void CTankEnemyActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns an empty argument array.
    /// </summary>
    private static object[] CTankEnemyActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result.
    /// </summary>
    private static void CTankEnemyActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CTankEnemyActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CTrollHunterActor
    /// <summary>
    /// Writes the ExternalExecute result. It must be a boxed bool; a boxed int such as 1 throws
    /// InvalidCastException instead of being read as true.
    /// </summary>
    private static void CTrollHunterActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Reads one bool and boxes it.
    /// </summary>
    private static object CTrollHunterActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Forwards argument 0, cast to CBaseCmd, to the shared DTO serializer along with the stream
    /// and stack.
    /// </summary>
    private static void CTrollHunterActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Decodes the command with the shared DTO deserializer and returns it as a one-element
    /// argument array.
    /// </summary>
    private static object[] CTrollHunterActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes the scale factor unchanged, with no clamping or validation.
    /// </summary>
    private static void CTrollHunterActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the scale factor; the returned array always has length 1.
    /// </summary>
    private static object[] CTrollHunterActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// No result is sent for RPCMultiplyScale.
    /// </summary>
    private static void CTrollHunterActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CTrollHunterActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// No argument data for the In possessed event.
    /// </summary>
    private static void CTrollHunterActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// A zero-length array keeps the argument list non-null.
    /// </summary>
    private static object[] CTrollHunterActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// No result data.
    /// </summary>
    private static void CTrollHunterActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CTrollHunterActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// No argument data for the Out possessed event.
    /// </summary>
    private static void CTrollHunterActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length argument array.
    /// </summary>
    private static object[] CTrollHunterActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// No result data.
    /// </summary>
    private static void CTrollHunterActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CTrollHunterActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CTrollStunnerActor
    /// <summary>
    /// Writes one bool for the ExternalExecute result, the same layout used by each other actor's
    /// ExternalExecute return writer in this class.
    /// </summary>
    private static void CTrollStunnerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Reads that bool back; both sides handle exactly one value.
    /// </summary>
    private static object CTrollStunnerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Hands the command argument to CStaticSerializer. Only element 0 is sent, and any further
    /// array elements are dropped.
    /// </summary>
    private static void CTrollStunnerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Decodes one DTO and wraps it as the call's single argument.
    /// </summary>
    private static object[] CTrollStunnerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes the scale factor; it must arrive as a boxed float for the unboxing cast to succeed.
    /// </summary>
    private static void CTrollStunnerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the one float written above into slot 0.
    /// </summary>
    private static object[] CTrollStunnerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// Writes no result bits.
    /// </summary>
    private static void CTrollStunnerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CTrollStunnerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// Writes no argument bits for the In possessed event.
    /// </summary>
    private static void CTrollStunnerActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length argument array.
    /// </summary>
    private static object[] CTrollStunnerActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result bits.
    /// </summary>
    private static void CTrollStunnerActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CTrollStunnerActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// Writes no argument bits for the Out possessed event.
    /// </summary>
    private static void CTrollStunnerActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length argument array.
    /// </summary>
    private static object[] CTrollStunnerActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result bits.
    /// </summary>
    private static void CTrollStunnerActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CTrollStunnerActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CValkyrieActor
    /// <summary>
    /// Writes the ExternalExecute bool result. A null p_obj throws on unboxing, so the call must
    /// produce a real bool.
    /// </summary>
    private static void CValkyrieActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool( (bool)p_obj );
    }
    
    /// <summary>
    /// Reads one bool; for example, a true written by the writer above comes back as a boxed true.
    /// </summary>
    private static object CValkyrieActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return p_bs.ReadBool();
    }
    
    /// <summary>
    /// Casts argument 0 to CBaseCmd and lets CStaticSerializer write it, sharing the caller's
    /// NetworkViewID stack.
    /// </summary>
    private static void CValkyrieActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO( (CBaseCmd)p_obj[0], p_bs, p_stack );
    }
    
    /// <summary>
    /// Reads one DTO via CStaticSerializer and stores it as the only argument, after a cast to
    /// CBaseCmd that throws for other types.
    /// </summary>
    private static object[] CValkyrieActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO( p_bs, p_stack );
        
        return args;
    }
    
    /// <summary>
    /// Writes the scale factor as one float. Values such as 0 or -1f are written just as given.
    /// </summary>
    private static void CValkyrieActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle( (Single)p_obj[0] );
    }
    
    /// <summary>
    /// Reads the one float back into a single-element array.
    /// </summary>
    private static object[] CValkyrieActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[1];
        args[0] = p_bs.ReadSingle();
        
        return args;
    }
    
    /// <summary>
    /// No result is written for RPCMultiplyScale.
    /// </summary>
    private static void CValkyrieActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null without touching the stream.
    /// </summary>
    private static object CValkyrieActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// The In possessed event has nothing to write.
    /// </summary>
    private static void CValkyrieActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads no arguments and returns an empty array.
    /// </summary>
    private static object[] CValkyrieActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result.
    /// </summary>
    private static void CValkyrieActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CValkyrieActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    
    /// <summary>
    /// The Out possessed event has nothing to write.
    /// </summary>
    private static void CValkyrieActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads no arguments and returns an empty array.
    /// </summary>
    private static object[] CValkyrieActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result.
    /// </summary>
    private static void CValkyrieActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CValkyrieActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion

    #region CYetiActor
    /// <summary>
    /// In this region only RPCRaiseInPossessedEvent is handled; it has no arguments, so this writes
    /// nothing to the stream.
    /// </summary>
    private static void CYetiActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length argument array, matching the zero values the writer emits.
    /// </summary>
    private static object[] CYetiActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        var args = new object[0];
        
        return args;
    }
    
    /// <summary>
    /// Writes no result for the event.
    /// </summary>
    private static void CYetiActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Reads nothing and returns null, keeping the return pair symmetric with the empty writer
    /// above.
    /// </summary>
    private static object CYetiActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<NetworkViewID> p_stack)
    {
        return null;
    }


    #endregion
}

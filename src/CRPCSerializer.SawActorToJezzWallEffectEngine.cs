/*
 * Converts the arguments and return values of remote calls on saw and jezz-wall actors, animation
 * engines and effect engines to and from a CCriticalBitStream. Each call has four static methods.
 * The argument writer takes the boxed arguments from an object array and writes them in parameter
 * order. The argument reader reads the same fields back in the same order into a new array sized
 * to the parameter count. The return pair handles the result, which is a bool for the
 * ExternalExecute calls and nothing for the others. A writer and its matching reader must agree
 * exactly on field order and width, or every later field in the stream is misread.
 */
using System.Collections.Generic;
using UnityEngine;
public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes the single command argument of the saw actor's ExternalExecute. The NetworkViewID
    /// stack is handed on to the DTO serializer, so whatever it pushes there must be available in
    /// the same order when the reader pops it.
    /// </summary>
    private static void CSawActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The cast to CBaseCmd means p_obj[0] must be a CBaseCmd (or null). Any other type throws
        // InvalidCastException before anything is written, so the stream is left untouched.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)(p_obj[0]), p_bs, p_stack);
    }

    /// <summary>
    /// Rebuilds the one-element argument array by reading a DTO and casting it back to CBaseCmd.
    /// The stream position must be exactly where the matching writer began.
    /// </summary>
    private static object[] CSawActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // If the DTO that comes back is not a CBaseCmd, this cast throws, and the remote call
        // cannot be dispatched with a wrongly typed argument.
        param[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return param;
    }

    /// <summary>
    /// ExternalExecute returns a bool, so this return writer, unlike those of the void calls below,
    /// puts data on the stream.
    /// </summary>
    private static void CSawActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxing requires a boxed bool. A null result throws NullReferenceException and any
        // other boxed type throws InvalidCastException.
        p_bs.WriteBool((bool)(p_obj));
    }

    /// <summary>
    /// Reads the single bool written by the matching return writer and hands it back boxed as
    /// object, so callers must unbox it with (bool).
    /// </summary>
    private static object CSawActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Boxing happens here on assignment. A true written on one side comes back as a boxed true
        // on the other.
        object returnObject = p_bs.ReadBool();
        return returnObject;
    }
    
    /// <summary>
    /// Writes the one scale factor as a 32-bit float.
    /// </summary>
    private static void CSawActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The boxed value must be exactly a float. A boxed double such as 1.5 (rather than 1.5f)
        // or a boxed int fails the unbox with InvalidCastException.
        p_bs.WriteSingle((float)(p_obj[0]));
    }

    /// <summary>
    /// Reads the 32-bit float back into a one-element array. A factor of 2.0f written by the writer
    /// arrives as the boxed float 2.0f at index 0.
    /// </summary>
    private static object[] CSawActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadSingle();
        return param;
    }

    /// <summary>
    /// The call returns nothing, so the return writer adds no bytes. The matching reader must
    /// therefore not consume any.
    /// </summary>
    private static void CSawActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Produces null without touching the stream, matching the empty return writer for a void call.
    /// </summary>
    private static object CSawActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    /// <summary>
    /// Writes the saw animation stop arguments: a string first, then a float. The reader below
    /// depends on exactly this order.
    /// </summary>
    private static void CSawAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Strings go through the shared static serializer rather than the stream directly. Its
        // encoding decides how many bits come before the float.
        CStaticSerializer.SerializeString((string)(p_obj[0]), p_bs);
        // The second argument must be a boxed float. Passing a double literal such as 0.3 throws
        // on unbox.
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    /// <summary>
    /// Reads the string and then the float into a two-element array in the writer's order. Swapping
    /// these two reads would read the string's data as a float.
    /// </summary>
    private static object[] CSawAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        // DeserializeString must consume exactly what SerializeString produced, so that ReadSingle
        // begins at the float.
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    /// <summary>
    /// The stop call has no result, so nothing is written here and the reader below returns null.
    /// </summary>
    private static void CSawAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    /// <summary>
    /// Writes four play arguments in order: a string, a PlayMode enum widened to a 32-bit integer,
    /// and two floats.
    /// </summary>
    private static void CSawAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)(p_obj[0]), p_bs);
        // The boxed value is unboxed as PlayMode and then converted to int. The enum is therefore
        // written as its numeric value, and the reader casts that number back to PlayMode.
        p_bs.WriteInt32((int)(PlayMode)(p_obj[1]));
        // Both float arguments must be boxed floats. They are written in argument order, index 2
        // before index 3.
        p_bs.WriteSingle((float)(p_obj[2]));
        p_bs.WriteSingle((float)(p_obj[3]));
    }

    /// <summary>
    /// Reads the four play arguments back into an array of length 4, in the same order they were
    /// written.
    /// </summary>
    private static object[] CSawAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[4];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        // Any integer read here is cast to PlayMode without a range check, so the value sent is
        // passed through as-is.
        param[1] = (PlayMode)p_bs.ReadInt32();
        param[2] = p_bs.ReadSingle();
        param[3] = p_bs.ReadSingle();
        return param;
    }

    private static void CSawAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Sends a Color and a float. The colour travels as a Vector4, which relies on Unity's
    /// Color-to-Vector4 conversion that maps r, g, b, a to x, y, z, w.
    /// </summary>
    private static void CSawEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The boxed object must be a Color. It is then converted, for example Color(1, 0, 0, 0.5)
        // becomes Vector4(1, 0, 0, 0.5) before it is written.
        CStaticSerializer.SerializeVector4((Vector4)(Color)(p_obj[0]), p_bs);
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    /// <summary>
    /// Reads the Vector4 and converts it back to Color, then reads the float, giving a two-element
    /// array.
    /// </summary>
    private static object[] CSawEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        // The Vector4-to-Color conversion maps x, y, z, w back to r, g, b, a, so the colour
        // survives a round trip component by component.
        param[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    private static void CSawEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes one bool flag for the vanish-mesh call. The reader returns it boxed at index 0.
    /// </summary>
    private static void CSawEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CSawEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // Reads the single flag. Reading more or fewer bits than the writer wrote would shift
        // every following field in the stream.
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CSawEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Same layout as the vanish call: one bool written, one bool read back, no result.
    /// </summary>
    private static void CSawEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CSawEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CSawEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// The visibility calls take no arguments, so the writer emits nothing and p_obj is not read.
    /// </summary>
    private static void CSawEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// A zero-length array is returned rather than null, so the invoked method receives an empty
    /// argument list.
    /// </summary>
    private static object[] CSawEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CSawEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// No arguments and no result: all four methods for this call leave the stream unchanged.
    /// </summary>
    private static void CSawEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CSawEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CSawEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// The wall effect engine's background-colour call uses the same Color-as-Vector4 plus float
    /// layout as the saw effect engine's.
    /// </summary>
    private static void CSawWallEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)(Color)(p_obj[0]), p_bs);
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    private static object[] CSawWallEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    private static void CSawWallEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawWallEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes one bool for the wall vanish call, read back as a boxed bool at index 0.
    /// </summary>
    private static void CSawWallEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CSawWallEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CSawWallEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawWallEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// One bool in, no result out, the same as every other reappear-mesh variant in this class.
    /// </summary>
    private static void CSawWallEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CSawWallEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CSawWallEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawWallEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes nothing and reads an empty array, so this call costs no argument bits on the stream.
    /// </summary>
    private static void CSawWallEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CSawWallEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CSawWallEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawWallEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// No arguments and no result: neither the stream nor p_obj is used.
    /// </summary>
    private static void CSawWallEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CSawWallEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CSawWallEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSawWallEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes the single stage argument as a 32-bit integer.
    /// </summary>
    private static void CJezzWallActor_RPCChangeViewByStage_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The boxed value must be an int. A boxed long or short throws on unbox, even if the
        // number would fit.
        p_bs.WriteInt32((int)(p_obj[0]));
    }

    /// <summary>
    /// Reads the stage number back as the only element of the argument array. For example, 3
    /// written arrives as the boxed int 3.
    /// </summary>
    private static object[] CJezzWallActor_RPCChangeViewByStage_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // The value is boxed as int, which matches the unbox on the writer side, so the receiving
        // method's int parameter binds directly.
        param[0] = (int)p_bs.ReadInt32();
        return param;
    }

    private static void CJezzWallActor_RPCChangeViewByStage_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallActor_RPCChangeViewByStage_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Same command layout as the saw actor's ExternalExecute. This pair and the saw pair are the
    /// only methods here that pass p_stack on to another serializer.
    /// </summary>
    private static void CJezzWallActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)(p_obj[0]), p_bs, p_stack);
    }

    private static object[] CJezzWallActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = (CBaseCmd)(CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack));
        return param;
    }

    /// <summary>
    /// Writes the bool result of the wall actor's ExternalExecute. A null or non-bool result throws
    /// on unbox before anything is written.
    /// </summary>
    private static void CJezzWallActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj));
    }

    /// <summary>
    /// Reads the bool result back and returns it boxed, mirroring the return writer above.
    /// </summary>
    private static object CJezzWallActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = p_bs.ReadBool();
        return returnObject;
    }
    
    /// <summary>
    /// Writes one float scale factor. The value must be boxed as float, not double.
    /// </summary>
    private static void CJezzWallActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)(p_obj[0]));
    }

    private static object[] CJezzWallActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadSingle();
        return param;
    }

    private static void CJezzWallActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    /// <summary>
    /// Writes the string followed by the float, in the order the reader below expects.
    /// </summary>
    private static void CJezzWallAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)(p_obj[0]), p_bs);
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    private static object[] CJezzWallAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    private static void CJezzWallAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    /// <summary>
    /// Writes the string, then the PlayMode as an int, then two floats, the same four-field layout
    /// the saw animation engine uses.
    /// </summary>
    private static void CJezzWallAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)(p_obj[0]), p_bs);
        p_bs.WriteInt32((int)(PlayMode)(p_obj[1]));
        p_bs.WriteSingle((float)(p_obj[2]));
        p_bs.WriteSingle((float)(p_obj[3]));
    }

    private static object[] CJezzWallAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[4];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        param[1] = (PlayMode)p_bs.ReadInt32();
        param[2] = p_bs.ReadSingle();
        param[3] = p_bs.ReadSingle();
        return param;
    }

    private static void CJezzWallAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes the colour as a Vector4 followed by one float. The reader converts the Vector4 back
    /// to Color.
    /// </summary>
    private static void CJezzWallBigEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)(Color)(p_obj[0]), p_bs);
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    private static object[] CJezzWallBigEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    private static void CJezzWallBigEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallBigEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// One bool argument, written and read symmetrically, with no result.
    /// </summary>
    private static void CJezzWallBigEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CJezzWallBigEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CJezzWallBigEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallBigEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// One bool argument and no return value, so the return pair leaves the stream untouched.
    /// </summary>
    private static void CJezzWallBigEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CJezzWallBigEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CJezzWallBigEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallBigEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// The argument list is empty: nothing is written, and the reader returns a zero-length array.
    /// </summary>
    private static void CJezzWallBigEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CJezzWallBigEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CJezzWallBigEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallBigEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// No argument or result bits are produced or consumed by any of the four methods for this
    /// call.
    /// </summary>
    private static void CJezzWallBigEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CJezzWallBigEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CJezzWallBigEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallBigEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// The colour travels as four components followed by one float, in the same order as every
    /// other background-colour call here.
    /// </summary>
    private static void CJezzWallEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4)(Color)(p_obj[0]), p_bs);
        p_bs.WriteSingle((float)(p_obj[1]));
    }

    private static object[] CJezzWallEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        param[1] = p_bs.ReadSingle();
        return param;
    }

    private static void CJezzWallEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Writes the single bool flag for the vanish call, read back by the next method at index 0.
    /// </summary>
    private static void CJezzWallEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CJezzWallEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CJezzWallEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// Symmetric single-bool layout: the reader consumes exactly the one value the writer produced.
    /// </summary>
    private static void CJezzWallEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)(p_obj[0]));
    }

    private static object[] CJezzWallEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        return param;
    }

    private static void CJezzWallEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// With no parameters, the writer ignores p_obj and emits nothing.
    /// </summary>
    private static void CJezzWallEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CJezzWallEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CJezzWallEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CJezzWallEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
    
    /// <summary>
    /// No arguments: the writer is empty and the reader returns a new empty array on every call.
    /// </summary>
    private static void CJezzWallEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CJezzWallEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }

    private static void CJezzWallEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// The last void-return reader: it returns null without reading, so the stream position is
    /// unchanged for whatever follows.
    /// </summary>
    private static object CJezzWallEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnObject = null;
        return returnObject;
    }
}

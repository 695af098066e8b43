/*
 * Converts the arguments and return values of remote procedure calls between boxed object arrays
 * and a CCriticalBitStream, with one group of methods per call on each engine or wall type. Each
 * call has up to four static methods: argument serialization, argument deserialization, return
 * serialization and return deserialization. Each deserializer must read exactly the values, in
 * exactly the order and types, that the matching serializer writes, because the stream carries no
 * field tags. Calls without a return value write nothing back and read back null. The
 * NetworkViewID stack passes through every method, but only the command-object call forwards it to
 * another serializer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#region Statics

public static partial class CRPCSerializer
{
    #region Serializations

    /// <summary>
    /// Rebuilds the SetBackgroundColor arguments as a two-element array, with a boxed Color at
    /// index 0 and a boxed float at index 1. It reads four floats through DeserializeVector4 and
    /// then one float, so the sender must write them in that same order. For example, color (1, 0,
    /// 0, 1) with 0.5 written by the writer arrives as {Color(1, 0, 0, 1), 0.5f}.
    /// </summary>
    private static object[] CEconomyBarDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        // The value is cast to Color before it is stored, so the array holds a boxed Color rather
        // than a boxed Vector4, and the receiving method can unbox it as Color. Unity's conversion
        // maps x, y, z, w to r, g, b, a.
        l_lol[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    /// <summary>
    /// SetBackgroundColor has no return value, so nothing is written. This keeps the stream
    /// contents identical to what the empty return deserializer expects.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    /// <summary>
    /// Returns null without reading any bits, so the stream position is unchanged for anything read
    /// after it.
    /// </summary>
    private static object CEconomyBarDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// VanishMesh carries a single bool. p_obj must have at least one element, and that element
    /// must be a boxed bool; anything else makes the unboxing cast throw InvalidCastException
    /// before anything is written.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads back the single bool that VanishMesh writes. The result is a one-element array, so a
    /// receiver expecting more arguments would get an IndexOutOfRangeException.
    /// </summary>
    private static object[] CEconomyBarDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    /// <summary>
    /// VanishMesh returns nothing, so no bits are added here.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyBarDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// ReapearMesh uses the same one-bool layout as VanishMesh. The bytes alone cannot tell the two
    /// calls apart; the caller's choice of method pair decides which call they belong to.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the one bool that ReapearMesh writes and returns it boxed in a one-element array.
    /// </summary>
    private static object[] CEconomyBarDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyBarDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyBarDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// BecameVisible takes no arguments, so nothing is written to the stream.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyBarDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // A zero-length array is returned instead of null, so the receiving side gets an empty
        // argument list rather than a null reference. No bits are consumed.
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyBarDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyBarDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// BecameInvinsible also takes no arguments and writes nothing.
    /// </summary>
    private static void CEconomyBarDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    /// <summary>
    /// Like BecameVisible, returns an empty array and leaves the stream position untouched.
    /// </summary>
    private static object[] CEconomyBarDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyBarDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyBarDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Writes the Coin engine's background color as a Vector4 through Unity's implicit
    /// Color-to-Vector4 conversion, then the float, for five floats in all. p_obj[0] must be a
    /// boxed Color: a boxed Vector4 fails the unboxing cast even though the two types convert into
    /// each other when unboxed.
    /// </summary>
    private static void CEconomyCoinDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        // Unboxing with (float) needs a boxed float exactly. An argument passed as a double
        // literal such as 1.0, or as an int, throws InvalidCastException here.
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Mirrors the writer above: four floats into a Color, then one float. Reading them in another
    /// order would shift every value.
    /// </summary>
    private static object[] CEconomyCoinDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        l_lol[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CEconomyCoinDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyCoinDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Same one-bool layout as the other VanishMesh serializers. A null or non-bool first element
    /// throws during unboxing.
    /// </summary>
    private static void CEconomyCoinDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Returns the bool boxed at index 0. A false written by the sender arrives as false, with no
    /// default substituted.
    /// </summary>
    private static object[] CEconomyCoinDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyCoinDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyCoinDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// The Coin engine's ReapearMesh writes one bool, identical to its VanishMesh.
    /// </summary>
    private static void CEconomyCoinDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CEconomyCoinDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyCoinDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyCoinDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments, so the stream is left empty for this call.
    /// </summary>
    private static void CEconomyCoinDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyCoinDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyCoinDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyCoinDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; nothing to write.
    /// </summary>
    private static void CEconomyCoinDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyCoinDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyCoinDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyCoinDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// The base drop effect engine uses the same color-then-float layout as the Coin and Diamond
    /// engines. A change to the layout here must be matched in its deserializer below.
    /// </summary>
    private static void CEconomyDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads five floats and returns {Color, float}. A stream shorter than five floats cannot
    /// satisfy this read.
    /// </summary>
    private static object[] CEconomyDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        l_lol[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CEconomyDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Writes one bool. The array may hold more elements, but only index 0 is sent.
    /// </summary>
    private static void CEconomyDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CEconomyDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Same single-bool layout for the ReapearMesh call.
    /// </summary>
    private static void CEconomyDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CEconomyDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CEconomyDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CEconomyDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Diamond engine background color: a Vector4 followed by a float. p_obj needs at least two
    /// elements, with a boxed Color first and a boxed float second.
    /// </summary>
    private static void CEconomyDiamondDropEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads back the Color and float written above, in the same order.
    /// </summary>
    private static object[] CEconomyDiamondDropEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        l_lol[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CEconomyDiamondDropEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDiamondDropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// One bool for VanishMesh on the Diamond engine.
    /// </summary>
    private static void CEconomyDiamondDropEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CEconomyDiamondDropEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyDiamondDropEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDiamondDropEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// One bool for ReapearMesh on the Diamond engine.
    /// </summary>
    private static void CEconomyDiamondDropEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CEconomyDiamondDropEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CEconomyDiamondDropEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDiamondDropEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CEconomyDiamondDropEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyDiamondDropEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyDiamondDropEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDiamondDropEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CEconomyDiamondDropEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CEconomyDiamondDropEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CEconomyDiamondDropEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CEconomyDiamondDropEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// Sheep projectile background color uses the same Vector4-then-float layout as the economy
    /// engines, so the four calls share one wire shape.
    /// </summary>
    private static void CSheepProjectileEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Returns {Color, float} after reading four floats and then one float.
    /// </summary>
    private static object[] CSheepProjectileEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        l_lol[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CSheepProjectileEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CSheepProjectileEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// One bool for the Sheep engine's VanishMesh.
    /// </summary>
    private static void CSheepProjectileEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CSheepProjectileEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CSheepProjectileEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CSheepProjectileEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// One bool for the Sheep engine's ReapearMesh.
    /// </summary>
    private static void CSheepProjectileEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    private static object[] CSheepProjectileEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadBool();
        return l_lol;
    }

    private static void CSheepProjectileEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CSheepProjectileEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CSheepProjectileEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CSheepProjectileEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CSheepProjectileEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CSheepProjectileEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// No arguments; writes nothing.
    /// </summary>
    private static void CSheepProjectileEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object[] CSheepProjectileEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[0];
        return l_lol;
    }

    private static void CSheepProjectileEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CSheepProjectileEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// StopRPC writes a string through CStaticSerializer and then a float. The string must come
    /// first because the deserializer reads it first, and the float is only read after the string.
    /// </summary>
    private static void CDinoRideGateAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }

    /// <summary>
    /// Reads the string, then the float, into a two-element array. A null-string case depends on
    /// how DeserializeString encodes it, which this method passes through unchanged.
    /// </summary>
    private static object[] CDinoRideGateAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[2];
        l_lol[0] = CStaticSerializer.DeserializeString(p_bs);
        l_lol[1] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CDinoRideGateAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CDinoRideGateAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// PlayRpc writes a string, an Int32, and two floats, in that order. The CLR allows a boxed
    /// enum to be unboxed to its underlying int, so a boxed PlayMode at index 1 is written as its
    /// integer value.
    /// </summary>
    private static void CDinoRideGateAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }

    private static object[] CDinoRideGateAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[4];
        l_lol[0] = CStaticSerializer.DeserializeString(p_bs);
        // The integer is cast back to PlayMode, so the receiver gets a boxed enum instead of a
        // boxed int. The cast does no range check: a value written as n arrives as (PlayMode)n,
        // even if no named member has that value.
        l_lol[1] = (PlayMode)p_bs.ReadInt32();
        // The two floats are read in the order they were written, indices 2 then 3. Swapping these
        // reads would silently swap the two values.
        l_lol[2] = p_bs.ReadSingle();
        l_lol[3] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CDinoRideGateAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    private static object CDinoRideGateAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }

    /// <summary>
    /// ExternalExecute sends one command object through SerializeCBaseDTO. This is the only method
    /// here that forwards p_stack to another serializer, so the sender and receiver must pass
    /// stacks that line up for the DTO serializer.
    /// </summary>
    private static void CDinoRideWall_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseCmd)p_obj[0], p_bs, p_stack);
    }

    private static object[] CDinoRideWall_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        // The explicit cast to CBaseCmd throws InvalidCastException if the deserialized DTO is
        // some other type; a null reference passes the cast unchanged.
        l_lol[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return l_lol;
    }

    /// <summary>
    /// ExternalExecute is the only call here with a return value: a single bool, written after the
    /// remote side has run. p_obj must be a boxed bool, or the unboxing throws.
    /// </summary>
    private static void CDinoRideWall_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }

    /// <summary>
    /// Reads the one returned bool and hands it back boxed. Unlike the other return deserializers,
    /// it consumes bits, so it must run only for this call's reply.
    /// </summary>
    private static object CDinoRideWall_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = p_bs.ReadBool();
        return l_lol;
    }

    /// <summary>
    /// MultiplyScale sends one float. The value must be boxed as float exactly; a double argument
    /// throws during unboxing.
    /// </summary>
    private static void CDinoRideWall_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }

    /// <summary>
    /// Reads the single float back into a one-element array, for example 2.0f written arrives as
    /// {2.0f}.
    /// </summary>
    private static object[] CDinoRideWall_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] l_lol = new object[1];
        l_lol[0] = p_bs.ReadSingle();
        return l_lol;
    }

    private static void CDinoRideWall_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {

    }

    /// <summary>
    /// MultiplyScale returns nothing, so null comes back and the stream is not read.
    /// </summary>
    private static object CDinoRideWall_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object l_lol = null;
        return l_lol;
    }
    #endregion
}
#endregion

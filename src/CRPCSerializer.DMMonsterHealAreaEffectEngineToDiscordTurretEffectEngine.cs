/*
 * Converts the arguments of remote calls on several effect engines to and from a
 * CCriticalBitStream and a stack of NetworkViewID values, with one static method per call and per
 * direction. Each call has four methods: argument serialization writes the boxed values in p_obj
 * in index order, argument deserialization reads them back in the same order into a new
 * fixed-length array, and the two return methods write nothing and yield null. The methods keep no
 * state of their own and touch only the stream and stack passed in. The one contract is that
 * sender and receiver use the matching pair, with the same count and order of reads and writes.
 * Colours travel as four-component vectors, flags and floats use the bit stream's own readers and
 * writers, and a GameObject goes through the stack instead of the stream.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads nothing from p_bs and ignores p_stack, so the receiver of a VanishMesh return always
    /// gets null. Adding a real return value would need a matching write and read on both ends.
    /// </summary>
    private static System.Object CDMMonsterHealAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
    
    /// <summary>
    /// Unboxes p_obj[0] as a Boolean, so exactly a bool must sit at index 0. A null element throws
    /// NullReferenceException, and a boxed int throws InvalidCastException because unboxing needs
    /// the exact type. Elements past index 0 are never read.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Allocates one slot to mirror the single write in the serializer. If the counts or order ever
    /// differ, every later read from the same stream would be shifted.
    /// </summary>
    private static System.Object[] CDMMonsterHealAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        // Consumes the flag that WriteBool put on the stream: a true sent arrives as a boxed true
        // at index 0.
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    /// <summary>
    /// Leaves the stream untouched. Its paired return deserializer reads nothing in turn, which
    /// keeps both ends aligned.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Always hands back null without advancing p_bs, whatever the stream holds.
    /// </summary>
    private static System.Object CDMMonsterHealAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
    
    /// <summary>
    /// Takes no arguments and never reads p_obj, so a null or empty array is accepted and nothing
    /// is written.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns an empty array rather than null. A caller that checks Length or loops over the
    /// result sees zero items instead of an exception.
    /// </summary>
    private static System.Object[] CDMMonsterHealAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    /// <summary>
    /// Nothing to send back for this call, so the stream position after it is the same as before.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns null because the call carries no result over the wire.
    /// </summary>
    private static System.Object CDMMonsterHealAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
    
    /// <summary>
    /// Same zero-argument shape as the BecameVisible pair above: p_obj is ignored and p_bs gets no
    /// bits.
    /// </summary>
    private static void CDMMonsterHealAreaEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// The empty array keeps the receiver's argument count at zero, matching the serializer that
    /// wrote nothing.
    /// </summary>
    private static System.Object[] CDMMonsterHealAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDMMonsterHealAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// As with the other return readers, no bits are consumed and null is returned.
    /// </summary>
    private static System.Object CDMMonsterHealAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Sends two arguments in a fixed order: a boxed Color at index 0, then a boxed float at index
    /// 1. A boxed double at index 1 fails the unbox even though it holds a number.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unity's Color to Vector4 conversion maps r, g, b, a to x, y, z, w. For example, Color(1,
        // 0.5, 0, 1) goes out as (1, 0.5, 0, 1), and the float is written right after it.
        CStaticSerializer.SerializeVector4((Vector4) (Color)p_obj[0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    
    /// <summary>
    /// Mirrors the serializer with a two-slot array: the colour first, then the float.
    /// </summary>
    private static System.Object[] CDMRessrrectionTowerBombEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[2];
        
        // The vector has to be read before the float because that is the write order. Converting
        // back maps x, y, z, w to r, g, b, a, so the sample arrives as Color(1, 0.5, 0, 1).
        obj[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
        // Reads the float that follows the four vector components. Swapping this line with the one
        // above would misread both values.
        obj[1] = p_bs.ReadSingle();
        
        return obj;
    }
    
    /// <summary>
    /// No return data, so nothing follows the two arguments on the stream for this call.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Yields null without reading, matching the empty return writer.
    /// </summary>
    private static System.Object CDMRessrrectionTowerBombEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Same wire layout as the heal area engine's single-flag calls: one bool from index 0 and
    /// nothing else.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// One read for the one write. The boxed bool lands at index 0, where the callee's first
    /// parameter expects it.
    /// </summary>
    private static System.Object[] CDMRessrrectionTowerBombEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDMRessrrectionTowerBombEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Produces null and leaves p_bs where it was.
    /// </summary>
    private static System.Object CDMRessrrectionTowerBombEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Unboxing throws on anything but a bool, so the caller must pass the flag itself, not a
    /// wrapper or null.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Restores the single flag into a one-element array for the receiver.
    /// </summary>
    private static System.Object[] CDMRessrrectionTowerBombEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDMRessrrectionTowerBombEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDMRessrrectionTowerBombEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Zero-argument call: p_obj may be empty or null, since it is never touched.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// A fresh zero-length array is built on each call, so the result is not shared between calls.
    /// </summary>
    private static System.Object[] CDMRessrrectionTowerBombEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDMRessrrectionTowerBombEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDMRessrrectionTowerBombEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Writes no bits, so a receiver of this call reads none and the stream stays aligned for
    /// whatever follows.
    /// </summary>
    private static void CDMRessrrectionTowerBombEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns zero arguments to match the empty serializer above.
    /// </summary>
    private static System.Object[] CDMRessrrectionTowerBombEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDMRessrrectionTowerBombEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// No result travels back, so this always returns null.
    /// </summary>
    private static System.Object CDMRessrrectionTowerBombEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Same colour-then-float layout as the other SetBackgroundColor pairs. A boxed Color at index
    /// 0 is required, or the unbox throws InvalidCastException.
    /// </summary>
    private static void CDarknessEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4) (Color)p_obj[0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    
    /// <summary>
    /// The two-element array order matters: the callee receives the Color first and the float
    /// second.
    /// </summary>
    private static System.Object[] CDarknessEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[2];
        
        // The cast back from Vector4 restores the channels in order; for example (0, 0, 0, 0.5)
        // comes back as Color(0, 0, 0, 0.5).
        obj[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
        obj[1] = p_bs.ReadSingle();
        
        return obj;
    }
    
    private static void CDarknessEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDarknessEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// One boolean argument, read only from index 0 of p_obj.
    /// </summary>
    private static void CDarknessEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Reads back the lone flag. A stream written by a different serializer would yield a wrong
    /// value or a failing read.
    /// </summary>
    private static System.Object[] CDarknessEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDarknessEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDarknessEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Writes exactly one bool. A null at index 0 throws before anything is written.
    /// </summary>
    private static void CDarknessEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Rebuilds the single-flag argument list in the same order it was written.
    /// </summary>
    private static System.Object[] CDarknessEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDarknessEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDarknessEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// No arguments and no bits written for this call.
    /// </summary>
    private static void CDarknessEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns a zero-length array, consistent with nothing having been written.
    /// </summary>
    private static System.Object[] CDarknessEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDarknessEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDarknessEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Empty writer: p_obj and p_stack are both left alone.
    /// </summary>
    private static void CDarknessEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object[] CDarknessEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDarknessEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Null result, nothing read.
    /// </summary>
    private static System.Object CDarknessEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Zero-argument call on the dino engine: neither p_bs nor p_stack is used.
    /// </summary>
    private static void CDinoEffectEngine_RPCEnemyBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Hands the receiver an empty argument list, never null.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Also argument-free; the stream position is unchanged after it.
    /// </summary>
    private static void CDinoEffectEngine_RPCEnemyBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Zero-length result to match the writer that sends nothing.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// No arguments are encoded for this call, so p_obj is never indexed.
    /// </summary>
    private static void CDinoEffectEngine_RPCFlyWeapon_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Empty argument array for the receiver, mirroring the empty writer.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCFlyWeapon_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Sends one flag. Index 0 must hold a boxed bool, or unboxing throws before the stream is
    /// written.
    /// </summary>
    private static void CDinoEffectEngine_ToggleHUD_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the one flag back into index 0.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_ToggleHUD_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Single-flag layout, identical on the wire to ToggleHUD: only the bit differs between calls.
    /// </summary>
    private static void CDinoEffectEngine_DMHatToggle_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// One slot, one read, same order as the writer.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_DMHatToggle_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// The only serializer here that never writes to p_bs. The GameObject is passed with p_stack to
    /// SerializeGameObject, so it travels through the NetworkViewID stack and the bit stream stays
    /// as it was.
    /// </summary>
    private static void CDinoEffectEngine_RPCSetProjectorVariable_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // This is a reference cast, not an unbox: a null element passes through as null, while any
        // non-GameObject throws InvalidCastException.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0],p_stack);
    }
    
    /// <summary>
    /// Takes its one argument from p_stack alone and reads nothing from p_bs, so any reads that
    /// follow on the stream start where they did before.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        // Must use the same stack object the sender's side filled, since the GameObject is
        // recovered from it and not from the bit stream.
        obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCSetProjectorVariable_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// One flag at index 0, written to the bit stream like the other toggle calls.
    /// </summary>
    private static void CDinoEffectEngine_ToggleDMProjector_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Restores the flag as the single argument.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_ToggleDMProjector_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Colour then float, in that order. Index 1 must be a boxed float exactly, for example 2f and
    /// not 2 or 2.0.
    /// </summary>
    private static void CDinoEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4) (Color)p_obj[0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    
    /// <summary>
    /// Two-slot array, colour first, float second, matching the write order.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[2];
        
        // Reads four components and converts them back to a Color before the float is read.
        obj[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
        obj[1] = p_bs.ReadSingle();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Writes the single flag taken from index 0.
    /// </summary>
    private static void CDinoEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// One read restores the one argument.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Single bool. An array whose length is zero throws IndexOutOfRangeException here before any
    /// write.
    /// </summary>
    private static void CDinoEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Rebuilds the one-flag argument list.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// No payload: p_obj is ignored and nothing is written.
    /// </summary>
    private static void CDinoEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Empty argument array, never null.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Argument-free call, so the stream is untouched.
    /// </summary>
    private static void CDinoEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Returns zero arguments for the receiver.
    /// </summary>
    private static System.Object[] CDinoEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDinoEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDinoEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Same two-argument colour layout as the other engines: a boxed Color, then a boxed float.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCSetBackgroundColor_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector4((Vector4) (Color)p_obj[0], p_bs);
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    
    /// <summary>
    /// Reads the vector first, then the float, into a two-element array.
    /// </summary>
    private static System.Object[] CDiscordTurretEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[2];
        
        obj[0] = (Color) CStaticSerializer.DeserializeVector4(p_bs);
        obj[1] = p_bs.ReadSingle();
        
        return obj;
    }
    
    private static void CDiscordTurretEffectEngine_RPCSetBackgroundColor_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDiscordTurretEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// One bool from index 0 and nothing else goes to the stream.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCVanishMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the single flag back into index 0.
    /// </summary>
    private static System.Object[] CDiscordTurretEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDiscordTurretEffectEngine_RPCVanishMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDiscordTurretEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Writes one flag; extra entries in p_obj are never read.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCReapearMesh_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    
    /// <summary>
    /// One slot for the one value written.
    /// </summary>
    private static System.Object[] CDiscordTurretEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[1];
        
        obj[0] = p_bs.ReadBool();
        
        return obj;
    }
    
    private static void CDiscordTurretEffectEngine_RPCReapearMesh_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDiscordTurretEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Zero-argument call: no bits are written and p_stack is left as it was.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCBecameVisible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Empty array so the receiver sees zero arguments.
    /// </summary>
    private static System.Object[] CDiscordTurretEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    private static void CDiscordTurretEffectEngine_RPCBecameVisible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    private static System.Object CDiscordTurretEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object retVal = null;
        
        return retVal;
    }
	
    /// <summary>
    /// Writes nothing; any p_obj, including null, is accepted.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCBecameInvinsible_Serialization(System.Object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
    
    /// <summary>
    /// Zero-length argument list to match the empty writer.
    /// </summary>
    private static System.Object[] CDiscordTurretEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        System.Object[] obj = new System.Object[0];
        
        return obj;
    }
    
    /// <summary>
    /// No return value is encoded, so the stream is left unchanged after this call.
    /// </summary>
    private static void CDiscordTurretEffectEngine_RPCBecameInvinsible_ReturnSerialization(System.Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
    }
}

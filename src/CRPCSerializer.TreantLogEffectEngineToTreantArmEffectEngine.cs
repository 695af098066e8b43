/*
 * Converts the arguments and return values of remote calls on several treant components, and on a
 * delayed straight-line movement component, to and from a CCriticalBitStream. Each remote method
 * has up to four static helpers: Serialization writes the argument array, Deserialization reads it
 * back into a new object array of the same length, ReturnSerialization writes the call's result
 * and ReturnDeserialization reads it. The readers take values in the same order the writers emit
 * them, so changing one side alone shifts every later value. GameObject and DTO values also use
 * the Stack<NetworkViewID> passed beside the stream.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Rebuilds the single float argument of the axe projectile's scale call. The stream must hold
    /// exactly one single at this point, written by a matching WriteSingle. A wrong type or count
    /// on the writing side makes this read consume the wrong bytes.
    /// </summary>
    private static object[] CTreantAxeProjectileActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The array length is the parameter count of the remote method, one here, so the receiver
        // gets exactly one argument.
        object[] param = new object[1];
        // ReadSingle returns a float, which is boxed into the object slot, so the receiver sees a
        // boxed float and not a double or int.
        param[0] = p_bs.ReadSingle();
        
        
        return param;
    }
    
    /// <summary>
    /// The scale call returns nothing, so nothing is written. The paired ReturnDeserialization
    /// reads nothing either, which keeps the stream position the same on both ends.
    /// </summary>
    private static void CTreantAxeProjectileActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    /// <summary>
    /// Pairs with the empty ReturnSerialization above: nothing was written, so nothing is read and
    /// the result is always null.
    /// </summary>
    private static object CTreantAxeProjectileActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Null stands in for the missing return value of a method with no result.
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The remote method takes no parameters, so no bytes are written and p_obj is never read. It
    /// may be empty or even null without harm.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Returns a zero-length array and not null, so the receiver gets an empty argument list for a
    /// method with no parameters.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    /// <summary>
    /// Always null because the visibility call has no result. The stream is left untouched.
    /// </summary>
    private static object CTreantLogEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Takes no parameters, like the visible case above, so the writer emits nothing and the reader
    /// returns an empty array.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Reads nothing. The stream position after this call is the same as before it.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The weapon call has no arguments, so both directions carry zero bytes.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// A zero-length array keeps the argument count of the remote method, which is zero.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes the one bool flag for the HUD toggle. p_obj[0] must be a boxed bool: a boxed int or
    /// other type throws InvalidCastException, and null throws NullReferenceException when unboxed.
    /// </summary>
    private static void CTreantLogEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads back the single bool written by the serializer above into a one-slot array.
    /// </summary>
    private static object[] CTreantLogEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    /// <summary>
    /// The toggle returns nothing, so no bytes follow the arguments.
    /// </summary>
    private static void CTreantLogEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes one bool, the same layout as the HUD toggle. The same unboxing rules apply to
    /// p_obj[0].
    /// </summary>
    private static void CTreantLogEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Must read exactly one bool to mirror the serializer. Any added argument has to be appended
    /// on both sides in the same order.
    /// </summary>
    private static object[] CTreantLogEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes nothing to p_bs. The GameObject goes only through p_stack, so this call adds no bytes
    /// to the stream itself.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The cast requires p_obj[0] to be a GameObject or null. Any other type throws
        // InvalidCastException before the serializer is called.
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    
    /// <summary>
    /// Mirrors the projector serializer by reading only from p_stack. The stream is not advanced,
    /// so any values that follow in p_bs are read from the same position.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // Takes the value from the shared stack. This is the only parameter, so no ordering
        // between several stack entries comes into play here.
        param[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// One bool for the projector toggle, written with the same layout as the other boolean toggles
    /// in this class.
    /// </summary>
    private static void CTreantLogEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the projector toggle flag back into the only argument slot.
    /// </summary>
    private static object[] CTreantLogEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes the colour first and then a float, so the stream holds four vector components
    /// followed by one single.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Color is unboxed first and then converted to Vector4 with Unity's implicit conversion,
        // so r, g, b and a become x, y, z and w. For example, Color(1, 0, 0, 0.5) with a float of
        // 2 is written as (1, 0, 0, 0.5) followed by 2.
        CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    /// <summary>
    /// Reads the four-component vector and then the float, in the same order the serializer wrote
    /// them, into a two-slot array.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        // Converts the Vector4 back to Color, so the receiver gets a boxed Color and not a
        // Vector4. In the example above, x, y, z, w = 1, 0, 0, 0.5 becomes Color(1, 0, 0, 0.5).
        param[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // The float comes after the four colour components. Reading it earlier would take the
        // first component instead.
        param[1] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes one bool for the vanish call. p_obj[0] must be a boxed bool.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the single bool flag back.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Same one-bool layout as the vanish call.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the single bool for the reappear call.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The visibility call carries no arguments in either direction.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    private static object[] CTreantLogEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// No arguments, so nothing is written, matching the visible call above.
    /// </summary>
    private static void CTreantLogEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Returns an empty argument array for the parameterless invisible call.
    /// </summary>
    private static object[] CTreantLogEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantLogEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Passes the command to the generic DTO writer with both the stream and the stack, so the
    /// command may add data to either one. p_obj[0] must be a CBaseCmd or null, or the first cast
    /// throws.
    /// </summary>
    private static void CTreantLogProjectileActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The inner cast checks that the value is a CBaseCmd. The outer cast hands it to the DTO
        // writer's parameter type.
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    
    /// <summary>
    /// Reads a DTO with the same stream and stack the writer used. The result is then cast to
    /// CBaseCmd.
    /// </summary>
    private static object[] CTreantLogProjectileActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // If the DTO reader returns an object that is not a CBaseCmd, the cast throws
        // InvalidCastException. A null result passes through as null.
        param[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        
        return param;
    }
    
    /// <summary>
    /// Unlike most methods in this class, ExternalExecute returns a value, so one bool is written
    /// after the call. p_obj must be a boxed bool.
    /// </summary>
    private static void CTreantLogProjectileActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Unboxing throws if p_obj is null or is not a bool.
        p_bs.WriteBool((bool)p_obj);
    }
    
    /// <summary>
    /// Reads the one bool written by the return serializer and returns it boxed, so callers get
    /// true or false and never null.
    /// </summary>
    private static object CTreantLogProjectileActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = p_bs.ReadBool();
        
        return returnValue;
    }
    /// <summary>
    /// Writes the scale factor as a single. p_obj[0] must be a boxed float: a boxed int or double
    /// throws InvalidCastException on unboxing.
    /// </summary>
    private static void CTreantLogProjectileActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    
    /// <summary>
    /// Reads back the one float scale factor.
    /// </summary>
    private static object[] CTreantLogProjectileActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantLogProjectileActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantLogProjectileActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes the Vector3 argument through the shared vector helper. p_obj[0] must be a boxed
    /// Vector3.
    /// </summary>
    private static void CDelayedStraightLineMovement_RotateLocal_Y_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
    }
    
    /// <summary>
    /// Reads back the one vector argument.
    /// </summary>
    private static object[] CDelayedStraightLineMovement_RotateLocal_Y_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        // The receiver gets a boxed Vector3 in the only slot.
        param[0] = CStaticSerializer.DeserializeVector3(p_bs);
        
        return param;
    }
    
    private static void CDelayedStraightLineMovement_RotateLocal_Y_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CDelayedStraightLineMovement_RotateLocal_Y_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes speed and then distance as two singles, so their order in p_obj decides their order
    /// in the stream.
    /// </summary>
    private static void CDelayedStraightLineMovement_RPCSetSpeedAndDistance_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // For example, p_obj = {5f, 10f} writes 5 and then 10. The deserializer puts 5 in slot 0
        // and 10 in slot 1, so swapping the lines on one side only would swap speed and distance
        // on the receiver.
        p_bs.WriteSingle((float)p_obj[0]);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    /// <summary>
    /// Reads the two singles in write order into a two-slot array.
    /// </summary>
    private static object[] CDelayedStraightLineMovement_RPCSetSpeedAndDistance_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = p_bs.ReadSingle();
        param[1] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CDelayedStraightLineMovement_RPCSetSpeedAndDistance_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CDelayedStraightLineMovement_RPCSetSpeedAndDistance_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The possession event call has no parameters, so it has an empty payload.
    /// </summary>
    private static void CTreantActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Returns a zero-length argument array.
    /// </summary>
    private static object[] CTreantActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// No parameters, mirroring the in-possessed event above.
    /// </summary>
    private static void CTreantActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Empty argument array for the out-possessed event.
    /// </summary>
    private static object[] CTreantActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Same command layout as the projectile's ExternalExecute. Both the stream and the stack may
    /// receive data from the DTO writer.
    /// </summary>
    private static void CTreantActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    
    /// <summary>
    /// Reads the command back with the same stream and stack. The cast to CBaseCmd throws if the
    /// DTO is of another type.
    /// </summary>
    private static object[] CTreantActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        
        return param;
    }
    
    /// <summary>
    /// ExternalExecute returns a bool, so exactly one bool is written for the result.
    /// </summary>
    private static void CTreantActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj);
    }
    
    /// <summary>
    /// Reads the one bool result and returns it boxed.
    /// </summary>
    private static object CTreantActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = p_bs.ReadBool();
        
        return returnValue;
    }
    /// <summary>
    /// Writes the scale factor as one single. The argument must be a boxed float.
    /// </summary>
    private static void CTreantActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    
    /// <summary>
    /// Reads back the one float scale factor.
    /// </summary>
    private static object[] CTreantActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes a string and then a float. The string helper takes only p_bs, so the string is stored
    /// in the stream and not on the stack.
    /// </summary>
    private static void CTreantAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    /// <summary>
    /// Reads the string first and then the float, in the same order as the serializer.
    /// </summary>
    private static object[] CTreantAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        param[1] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Layout: string, int, float, float. The int slot carries the PlayMode argument.
    /// </summary>
    private static void CTreantAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        // Unboxing a boxed enum to its underlying int type is allowed, so p_obj[1] can be a boxed
        // PlayMode or a boxed int. Another type throws InvalidCastException.
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    
    /// <summary>
    /// Reads the four values in write order into a four-slot array.
    /// </summary>
    private static object[] CTreantAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[4];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        // The int is cast back to PlayMode, so the receiver gets the enum type. For example, a
        // written 4 arrives as (PlayMode)4. Any int converts, even one that is not a defined
        // member.
        param[1] = (PlayMode)p_bs.ReadInt32();
        // The two floats keep their write order, with slot 2 first and then slot 3.
        param[2] = p_bs.ReadSingle();
        param[3] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Same string-then-float layout as the body animation engine's StopRPC.
    /// </summary>
    private static void CTreantArmAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    
    /// <summary>
    /// Reads the string and then the float.
    /// </summary>
    private static object[] CTreantArmAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[2];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        param[1] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantArmAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Same layout as the body animation engine's PlayRpc: string, int as PlayMode, then two
    /// singles.
    /// </summary>
    private static void CTreantArmAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
        // p_obj[1] must be a boxed PlayMode or int.
        p_bs.WriteInt32((int)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
        p_bs.WriteSingle((float)p_obj[3]);
    }
    
    /// <summary>
    /// Reads the four values back into a four-slot array.
    /// </summary>
    private static object[] CTreantArmAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[4];
        param[0] = CStaticSerializer.DeserializeString(p_bs);
        // Converts the stored int back to PlayMode for the receiver.
        param[1] = (PlayMode)p_bs.ReadInt32();
        param[2] = p_bs.ReadSingle();
        param[3] = p_bs.ReadSingle();
        
        return param;
    }
    
    private static void CTreantArmAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The arm effect engine's visibility call has no parameters, so nothing is written.
    /// </summary>
    private static void CTreantArmEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Returns an empty argument array.
    /// </summary>
    private static object[] CTreantArmEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantArmEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// No parameters, so the payload is empty.
    /// </summary>
    private static void CTreantArmEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Empty argument array, with nothing read from the stream.
    /// </summary>
    private static object[] CTreantArmEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantArmEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// The arm's weapon call carries no arguments.
    /// </summary>
    private static void CTreantArmEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    
    /// <summary>
    /// Zero-length argument array.
    /// </summary>
    private static object[] CTreantArmEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[0];
        return param;
    }
    
    private static void CTreantArmEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// Writes one bool for the arm's HUD toggle. p_obj[0] must be a boxed bool.
    /// </summary>
    private static void CTreantArmEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the single bool back.
    /// </summary>
    private static object[] CTreantArmEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
    
    private static void CTreantArmEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        
        
        
    }
    
    private static object CTreantArmEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object returnValue = null;
        
        return returnValue;
    }
    /// <summary>
    /// One-bool layout for the arm's hat toggle, the same as the log effect engine's version.
    /// </summary>
    private static void CTreantArmEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    
    /// <summary>
    /// Reads the flag into the only slot. Changing the serializer's layout requires the same change
    /// here so the reader stays in step with the writer.
    /// </summary>
    private static object[] CTreantArmEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] param = new object[1];
        param[0] = p_bs.ReadBool();
        
        return param;
    }
}

/*
 * Converts the arguments of remote calls for several effect engine components to and from a
 * CCriticalBitStream and a stack of NetworkViewID values, as part of the static class
 * CRPCSerializer. Each call has up to four handlers: Serialization writes an object[] of
 * arguments, Deserialization reads them back into a new object[], and a Return pair handles a
 * result value. Every Return pair here writes nothing and reads back null. Booleans and floats go
 * into the bit stream, colors go through CStaticSerializer as a Vector4, and GameObject arguments
 * go only through the NetworkViewID stack. A reader must consume values in the same order and with
 * the same types its writer produced, because these handlers add no count or type tag of their
 * own.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public static partial class CRPCSerializer
{
    /// <summary>
    /// Reads nothing from p_bs or p_stack and yields null, so the receiving side of this call
    /// always gets a null result and the stream position is left where it was.
    /// </summary>
    private static object CSkeletonEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }
    #region RPC_SkeletonEffectEngine_RPCBecameInvinsible

    /// <summary>
    /// Has an empty body, so p_obj is never indexed: even a null or empty argument array passes
    /// through, and neither p_bs nor p_stack changes.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns a new zero-length array rather than null, so the receiver gets an argument list
    /// whose Length is 0. This only works while the writer above stays empty, since nothing is read
    /// to match it.
    /// </summary>
    private static object[] CSkeletonEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    /// <summary>
    /// Whatever result is passed in p_obj is dropped, because the body writes nothing to either
    /// channel.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Pairs with the empty result writer above. Reading nothing and returning null keeps the two
    /// sides aligned: any read added here would consume bits that the writer never produced.
    /// </summary>
    private static object CSkeletonEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SmallPhoenixEffectEngine_RPCEnemyBecameVisible

    /// <summary>
    /// Like the other argument-free calls in this file, this takes no data. p_bs and p_stack appear
    /// only to keep the same parameter shape as handlers that do write.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Builds an empty object[] so the receiver sees an argument list of Length 0 that matches the
    /// writer's zero writes.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Always null: nothing in the stream belongs to a result for this call.
    /// </summary>
    private static object CSmallPhoenixEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SmallPhoenixEffectEngine_RPCEnemyBecameInvinsible

    /// <summary>
    /// Writes nothing. The reader below must likewise consume nothing, or the next value in p_bs
    /// would be misread.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length result mirrors the empty writer; a non-empty array here would have no stream
    /// data to fill it.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SmallPhoenixEffectEngine_RPCFlyWeapon

    /// <summary>
    /// No arguments are carried for this call, so the sender's p_obj contents, if any, are ignored
    /// rather than sent.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// The receiving side gets an empty argument array, not null, whatever the sender put in p_obj.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_ToggleHUD

    /// <summary>
    /// Writes one boolean. The unboxing cast needs p_obj[0] to hold a boxed bool: a boxed int such
    /// as 1 throws InvalidCastException, a null element throws NullReferenceException, and an empty
    /// p_obj throws IndexOutOfRangeException, each before anything reaches p_bs.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Reads exactly one boolean into slot 0 of a one-element array, mirroring the single WriteBool
    /// above. For example, a sender passing true produces a received array holding true.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    /// <summary>
    /// Any result value is dropped here. The matching reader returns null, so the receiver gets
    /// null even if this method is handed true or false.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_DMHatToggle

    /// <summary>
    /// Uses the same layout as ToggleHUD, a single boolean. Only the handler pair the caller
    /// selects tells the two calls apart in the stream.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Allocates exactly one slot, because the writer put exactly one boolean into p_bs.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_RPCSetProjectorVariable

    /// <summary>
    /// Leaves p_bs untouched and hands the GameObject to CStaticSerializer.SerializeGameObject with
    /// p_stack alone. A null element passes the reference cast as null, while any other type throws
    /// InvalidCastException.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    /// <summary>
    /// Fills its single slot from p_stack through DeserializeGameObject and reads no bits, matching
    /// a writer that used only the stack.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result: this call returns nothing over either channel.
    /// </summary>
    private static object CSmallPhoenixEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_ToggleDMProjector

    /// <summary>
    /// Writes one boolean, the same one-bool layout as the other toggle calls; the value must be a
    /// boxed bool or the unboxing cast throws.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Reads the one boolean back in place, so a true sent here arrives as a boxed true at index 0.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_RPCSetBackgroundColor

    /// <summary>
    /// Writes two values in a fixed order: a color as a Vector4, then a float.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // The element is unboxed as a Color and then converted by Unity's implicit
        // Color-to-Vector4 operator, which maps r, g, b and a to x, y, z and w. For example,
        // Color(1, 0.5, 0, 1) is written as Vector4(1, 0.5, 0, 1). A boxed Vector4 in p_obj[0]
        // would throw InvalidCastException, because unboxing needs the exact type.
        CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
        // The float must be a boxed float: a boxed double such as 2.0 throws InvalidCastException.
        // It comes after the color, so the reader has to take the Vector4 first.
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    /// <summary>
    /// Rebuilds a two-element array in writer order: index 0 from the Vector4, index 1 from the
    /// float.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[2];
        // Unity's implicit Vector4-to-Color operator turns x, y, z, w back into r, g, b, a, so
        // Vector4(1, 0.5, 0, 1) arrives as Color(1, 0.5, 0, 1), the type the writer unboxed at
        // index 0.
        p_params[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        // Read second, matching the write order. Reading it before the color would take bits that
        // belong to the Vector4.
        p_params[1] = p_bs.ReadSingle();
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_RPCVanishMesh

    /// <summary>
    /// Writes a single boolean; p_obj must hold at least one element, and that element must be a
    /// boxed bool.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Returns a one-element array holding the boolean read from p_bs.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSmallPhoenixEffectEngine_RPCReapearMesh

    /// <summary>
    /// Writes a single boolean, the same wire layout as VanishMesh.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Mirrors the writer by reading one boolean.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SmallPhoenixEffectEngine_RPCBecameVisible

    /// <summary>
    /// Writes nothing; the receiver reconstructs an empty argument list.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns a fresh zero-length array, so each received call gets its own empty array.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SmallPhoenixEffectEngine_RPCBecameInvinsible

    /// <summary>
    /// Carries no arguments, so p_obj may be null or empty without error.
    /// </summary>
    private static void CSmallPhoenixEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array to match the empty writer.
    /// </summary>
    private static object[] CSmallPhoenixEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSmallPhoenixEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSmallPhoenixEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SnakeEffectEngine_RPCEnemyBecameVisible

    /// <summary>
    /// The snake engine's handlers below repeat the small phoenix layouts call for call. Here no
    /// arguments are written.
    /// </summary>
    private static void CSnakeEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero arguments are read, matching the writer.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SnakeEffectEngine_RPCEnemyBecameInvinsible

    /// <summary>
    /// Writes nothing for this call.
    /// </summary>
    private static void CSnakeEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array so the receiver sees no arguments.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SnakeEffectEngine_RPCFlyWeapon

    /// <summary>
    /// No argument data is carried; p_bs stays where it was.
    /// </summary>
    private static void CSnakeEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty argument list for the receiver.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_ToggleHUD

    /// <summary>
    /// Writes one boolean and fails the same way as the other toggles when p_obj[0] is not a boxed
    /// bool.
    /// </summary>
    private static void CSnakeEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Reads one boolean into a one-element array.
    /// </summary>
    private static object[] CSnakeEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSnakeEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_DMHatToggle

    /// <summary>
    /// Writes one boolean, with the same layout as ToggleHUD.
    /// </summary>
    private static void CSnakeEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// One slot, filled by one ReadBool to match the single write.
    /// </summary>
    private static object[] CSnakeEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSnakeEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_RPCSetProjectorVariable

    /// <summary>
    /// The GameObject goes only through p_stack, via SerializeGameObject, so this call adds no bits
    /// to p_bs.
    /// </summary>
    private static void CSnakeEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }
    /// <summary>
    /// Reads the GameObject from p_stack, matching a writer that never touched p_bs.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_ToggleDMProjector

    /// <summary>
    /// Writes one boolean taken from p_obj[0].
    /// </summary>
    private static void CSnakeEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Reads the boolean back into index 0.
    /// </summary>
    private static object[] CSnakeEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSnakeEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_RPCSetBackgroundColor

    /// <summary>
    /// Same two-value layout as the small phoenix color call: a Vector4 built from the Color, then
    /// a float.
    /// </summary>
    private static void CSnakeEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // Color unboxes first and then converts to a Vector4 component for component; for example,
        // Color(0, 0, 0, 1) is written as Vector4(0, 0, 0, 1).
        CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
        // The float is written after the color, and p_obj[1] must hold a boxed float.
        p_bs.WriteSingle((System.Single)p_obj[1]);
    }
    /// <summary>
    /// Reads in write order and places the results at indices 0 and 1.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[2];
        // Converts back to a Color, so index 0 has the same type the writer expects.
        p_params[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
        p_params[1] = p_bs.ReadSingle();
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_RPCVanishMesh

    /// <summary>
    /// Writes a single boolean.
    /// </summary>
    private static void CSnakeEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Reads that boolean into a one-element array.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_CSnakeEffectEngine_RPCReapearMesh

    /// <summary>
    /// Writes a single boolean, the same layout as VanishMesh.
    /// </summary>
    private static void CSnakeEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((System.Boolean)p_obj[0]);
    }
    /// <summary>
    /// Mirrors the single write with a single read.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[1];
        p_params[0] = p_bs.ReadBool();
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SnakeEffectEngine_RPCBecameVisible

    /// <summary>
    /// No arguments are written for this call.
    /// </summary>
    private static void CSnakeEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array to match.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SnakeEffectEngine_RPCBecameInvinsible

    /// <summary>
    /// Writes nothing; p_obj is not indexed.
    /// </summary>
    private static void CSnakeEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty argument list for the receiver.
    /// </summary>
    private static object[] CSnakeEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSnakeEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSnakeEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_OnArmorBuffAddRPC

    /// <summary>
    /// The spawner engine's buff calls carry no arguments; nothing is written.
    /// </summary>
    private static void CSpawnerEffectEngine_OnArmorBuffAddRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty array because no bits were written for this call.
    /// </summary>
    private static object[] CSpawnerEffectEngine_OnArmorBuffAddRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSpawnerEffectEngine_OnArmorBuffAddRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Null result; the stream is left unread.
    /// </summary>
    private static object CSpawnerEffectEngine_OnArmorBuffAddRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_OnHealBuffAddRPC

    /// <summary>
    /// Writes nothing for this call.
    /// </summary>
    private static void CSpawnerEffectEngine_OnHealBuffAddRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array to mirror the writer.
    /// </summary>
    private static object[] CSpawnerEffectEngine_OnHealBuffAddRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSpawnerEffectEngine_OnHealBuffAddRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSpawnerEffectEngine_OnHealBuffAddRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_RPCActivateCratter

    /// <summary>
    /// No argument data for this call.
    /// </summary>
    private static void CSpawnerEffectEngine_RPCActivateCratter_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Empty array; p_bs is not read.
    /// </summary>
    private static object[] CSpawnerEffectEngine_RPCActivateCratter_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSpawnerEffectEngine_RPCActivateCratter_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSpawnerEffectEngine_RPCActivateCratter_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_OnManaBuffAddRPC

    /// <summary>
    /// Nothing is written; p_obj contents are ignored.
    /// </summary>
    private static void CSpawnerEffectEngine_OnManaBuffAddRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Returns an empty argument list.
    /// </summary>
    private static object[] CSpawnerEffectEngine_OnManaBuffAddRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSpawnerEffectEngine_OnManaBuffAddRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSpawnerEffectEngine_OnManaBuffAddRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_RPCEnemyBecameVisible

    /// <summary>
    /// No arguments to write.
    /// </summary>
    private static void CSpawnerEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    /// <summary>
    /// Zero-length array to match.
    /// </summary>
    private static object[] CSpawnerEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] p_params = new object[0];
        return p_params;
    }
    private static void CSpawnerEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }
    private static object CSpawnerEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        return null;
    }

    #endregion
    #region RPC_SpawnerEffectEngine_RPCEnemyBecameInvinsible

    /// <summary>
    /// Empty body: any arguments in p_obj are dropped, and neither p_bs nor p_stack changes.
    /// </summary>
    private static void CSpawnerEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    #endregion
}

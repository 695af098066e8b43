/*
 * Converts the arguments and replies of networked RPC calls to and from a CCriticalBitStream, with
 * one group of four static methods per RPC. In each group, Serialization writes the elements of
 * the object[] argument list in a fixed order. Deserialization reads them back in that same order
 * into a new array whose length equals the number of values written. ReturnSerialization and
 * ReturnDeserialization handle the call's reply; here every reply writes nothing and reads back as
 * null. GameObject arguments travel through the shared Stack<NetworkViewID> instead of the bit
 * stream. Each pair of methods must agree exactly on count, order and type.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
    #region Locally Defined Serialization Methods
	
    #region Serialization Methods

	/// <summary>
	/// Reads nothing from p_bs or p_stack and returns null, so a reply for this RPC carries no
	/// payload. The stream position is left where the caller put it.
	/// </summary>
	static object CBannerRageEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool taken from p_obj[0]. The element must be a boxed bool: unboxing null throws
	/// NullReferenceException, and any other boxed type throws InvalidCastException. Elements after
	/// index 0 are ignored.
	/// </summary>
	static void CBannerRageEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// The array is sized to exactly one slot because the writer emits exactly one value. A
	/// mismatch here would leave a null argument or shift every later read.
	/// </summary>
	static object[] CBannerRageEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		// Reads the bool back in the same position the serializer wrote it. For example, sending
		// true writes one bool and yields result = { true }.
		result[0] = p_bs.ReadBool();

		return result;
	}

	/// <summary>
	/// Empty on purpose for this reply. Nothing is written, which matches the null returned by the
	/// paired ReturnDeserialization, so the two sides stay in step.
	/// </summary>
	static void CBannerRageEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Returns null without touching the stream, mirroring the empty ReturnSerialization above.
	/// </summary>
	static object CBannerRageEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// This RPC has no arguments, so nothing is written and p_obj is never read. It may be empty or
	/// any length without affecting the stream.
	/// </summary>
	static void CBannerRageEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object[] CBannerRageEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        // A zero-length array is returned rather than null, matching the empty write and giving
        // the receiver an argument list with no entries.
        object[] result = new object[0];

		return result;
	}

	/// <summary>
	/// Writes no reply bits, paired with the null result below.
	/// </summary>
	static void CBannerRageEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBannerRageEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Same empty layout as RPCBecameVisible. Because neither RPC writes anything, nothing these
	/// methods put on the stream tells the two apart.
	/// </summary>
	static void CBannerRageEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Returns an empty argument array to match the empty write.
	/// </summary>
	static object[] CBannerRageEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBannerRageEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBannerRageEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes a Color followed by a float. For example, Color(1, 0, 0, 1) and 0.5f are sent as the
	/// Vector4 (1, 0, 0, 1) via SerializeVector4, then 0.5 via WriteSingle. The reader below
	/// recovers { Color(1, 0, 0, 1), 0.5f }.
	/// </summary>
	static void CBarrelEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		// The double cast is needed because a boxed Color can only be unboxed as Color. Casting
		// p_obj[0] straight to Vector4 would throw InvalidCastException; it is unboxed first and
		// then converted with Unity's Color-to-Vector4 conversion.
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		// Unboxing demands an exact float. A boxed double or int in p_obj[1] throws
		// InvalidCastException rather than being converted.
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Reads back the two values written by the serializer above, in the same order, into a
	/// two-slot array.
	/// </summary>
	static object[] CBarrelEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
		// The Vector4 is converted back to Color before boxing, so element 0 has the same runtime
		// type the sender placed in p_obj[0].
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// Read after the vector because it was written after it. Swapping these two reads would
		// interpret the vector's bits as the float.
		result[1] = p_bs.ReadSingle();

		return result;
	}

	/// <summary>
	/// No reply data is written for this call.
	/// </summary>
	static void CBarrelEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBarrelEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// One bool, the same layout as RPCReapearMesh. The bits on the stream are identical for both,
	/// so only the RPC being dispatched decides which effect applies.
	/// </summary>
	static void CBarrelEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool written above into a one-element array.
	/// </summary>
	static object[] CBarrelEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBarrelEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBarrelEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0], which must be a boxed bool.
	/// </summary>
	static void CBarrelEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Mirrors the one-bool write: exactly one read into exactly one slot.
	/// </summary>
	static object[] CBarrelEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBarrelEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBarrelEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments, so nothing is written.
	/// </summary>
	static void CBarrelEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Returns a zero-length argument list for the empty write.
	/// </summary>
	static object[] CBarrelEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBarrelEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBarrelEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments, so nothing is written.
	/// </summary>
	static void CBarrelEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Returns a zero-length argument list for the empty write.
	/// </summary>
	static object[] CBarrelEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBarrelEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBarrelEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Same Color-then-float layout as the other RPCSetBackgroundColor groups. Each serializer here
	/// pairs only with its own deserializer, so a change to one side must be copied to its partner.
	/// </summary>
	static void CBaseEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		// Unbox as Color, then convert to Vector4; a direct unbox to Vector4 would throw.
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Two reads in write order: first the Vector4, converted back to Color, then the float.
	/// </summary>
	static object[] CBaseEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();

		return result;
	}

	static void CBaseEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBaseEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool; the payload matches the other VanishMesh and ReapearMesh groups.
	/// </summary>
	static void CBaseEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// One read into one slot, matching the single bool written.
	/// </summary>
	static object[] CBaseEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBaseEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBaseEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0].
	/// </summary>
	static void CBaseEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool back into a one-element array.
	/// </summary>
	static object[] CBaseEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBaseEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBaseEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; p_obj is not read and nothing is written.
	/// </summary>
	static void CBaseEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Zero-length result matches the empty write.
	/// </summary>
	static object[] CBaseEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBaseEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBaseEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; p_obj is not read and nothing is written.
	/// </summary>
	static void CBaseEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Zero-length result matches the empty write.
	/// </summary>
	static object[] CBaseEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBaseEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBaseEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments travel with this call; p_obj is ignored.
	/// </summary>
	static void CBeeEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeeEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeeEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments travel with this call; p_obj is ignored.
	/// </summary>
	static void CBeeEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeeEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeeEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; the call carries no data on either channel.
	/// </summary>
	static void CBeeEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeeEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeeEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0]. A missing element throws IndexOutOfRangeException, and a
	/// non-bool element throws on unboxing.
	/// </summary>
	static void CBeeEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeeEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeeEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool; same layout as ToggleHUD.
	/// </summary>
	static void CBeeEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeeEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeeEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// The only argument is a GameObject. It is passed to CStaticSerializer together with p_stack,
	/// and nothing is written to p_bs, so this RPC's bit stream stays empty.
	/// </summary>
	static void CBeeEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		// A reference cast: it throws InvalidCastException if p_obj[0] holds something other than
		// a GameObject.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	/// <summary>
	/// Reads no bits. The argument is rebuilt from p_stack alone, which must hold what the paired
	/// serializer put there.
	/// </summary>
	static object[] CBeeEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		// Taken from the NetworkViewID stack rather than p_bs, mirroring the write side.
		result[0] = CStaticSerializer.DeserializeGameObject(p_stack);

		return result;
	}

	static void CBeeEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0].
	/// </summary>
	static void CBeeEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeeEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeeEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Color then float, the same layout as the other RPCSetBackgroundColor groups.
	/// </summary>
	static void CBeeEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		// Unbox as Color, then convert to Vector4 for SerializeVector4.
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Vector4 read first and converted back to Color, then the float, matching the write order.
	/// </summary>
	static object[] CBeeEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();

		return result;
	}

	static void CBeeEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0].
	/// </summary>
	static void CBeeEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeeEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeeEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0].
	/// </summary>
	static void CBeeEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeeEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeeEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; nothing is written.
	/// </summary>
	static void CBeeEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Zero-length result matches the empty write.
	/// </summary>
	static object[] CBeeEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeeEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; nothing is written.
	/// </summary>
	static void CBeeEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Zero-length result matches the empty write.
	/// </summary>
	static object[] CBeeEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeeEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeeEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; p_obj is ignored and nothing is written.
	/// </summary>
	static void CBeholderEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeholderEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeholderEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeholderEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; p_obj is ignored and nothing is written.
	/// </summary>
	static void CBeholderEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeholderEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeholderEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeholderEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// No arguments; the call carries no data.
	/// </summary>
	static void CBeholderEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	/// <summary>
	/// Empty argument list to match the empty write.
	/// </summary>
	static object[] CBeholderEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[0];

		return result;
	}

	static void CBeholderEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeholderEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool from p_obj[0], which must be a boxed bool.
	/// </summary>
	static void CBeholderEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool back in write order.
	/// </summary>
	static object[] CBeholderEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeholderEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeholderEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// Writes one bool; same layout as ToggleHUD.
	/// </summary>
	static void CBeholderEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool into a one-slot array.
	/// </summary>
	static object[] CBeholderEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = p_bs.ReadBool();

		return result;
	}

	static void CBeholderEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}

	static object CBeholderEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object result = null;

		return result;
	}
    #endregion
	
    #region Serialization Methods

	/// <summary>
	/// The GameObject goes through p_stack, not p_bs, so the bit stream for this call stays empty.
	/// </summary>
	static void CBeholderEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	/// <summary>
	/// Rebuilds the GameObject from p_stack only; no bits are read from p_bs.
	/// </summary>
	static object[] CBeholderEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] result = new object[1];
		result[0] = CStaticSerializer.DeserializeGameObject(p_stack);

		return result;
	}

	/// <summary>
	/// Writes no reply, so the reply side carries no data on either channel.
	/// </summary>
	static void CBeholderEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
	}
    #endregion
	
    #endregion
}

/*
 * Converts the arguments of networked calls on several effect-engine classes into bits and back,
 * using four static functions per call. A Serialization function unboxes each element of the
 * argument array and writes it to the CCriticalBitStream in index order. The matching
 * Deserialization function reads the same values in the same order into a new object array whose
 * length equals the argument count. Every ReturnSerialization here writes nothing and every
 * ReturnDeserialization returns null, so none of these calls sends a return value. GameObject
 * arguments go through the NetworkViewID stack instead of the bit stream, and because only bare
 * values are written, a reader that skips or reorders one read misreads everything after it.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Returns null because this call carries no return value. Neither the stream nor the stack is
	/// touched, so nothing is consumed from either.
	/// </summary>
	private static object CGnollEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// Writes the single argument as a bool. The cast is an unboxing, so p_obj[0] must be a boxed
	/// bool: a null element throws NullReferenceException, any other type throws
	/// InvalidCastException, and an empty array throws IndexOutOfRangeException before anything is
	/// written.
	/// </summary>
	private static void CGnollEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Mirror of the writer above: it reads exactly one bool, so the array has length one. If the
	/// sender wrote true, the receiver gets new object[] { true }, boxed again.
	/// </summary>
	private static object[] CGnollEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	/// <summary>
	/// Empty because nothing is returned. The ReturnDeserialization below reads nothing to match.
	/// </summary>
	private static void CGnollEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Pairs with the empty ReturnSerialization: no bytes were written for a return value, so none
	/// are read and null is handed back.
	/// </summary>
	private static object CGnollEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// The call takes no arguments, so nothing is written. p_obj is never touched, so even an empty
	/// or null array passes without error.
	/// </summary>
	private static void CGnollEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns a zero-length array, not null, to match the zero arguments the serializer wrote.
	/// Nothing is read, so the stream position does not change.
	/// </summary>
	private static object[] CGnollEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	/// <summary>
	/// Writes nothing, like every return writer in this group.
	/// </summary>
	private static void CGnollEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGnollEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// Same empty shape as the visible case above. The stream position after this call is the same
	/// as before it.
	/// </summary>
	private static void CGnollEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Zero-length result, consistent with the writer that emits nothing.
	/// </summary>
	private static object[] CGnollEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGnollEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGnollEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}

	/// <summary>
	/// Start of the GrumbtAtroz engine's calls. With no payload, this call and the invisible one
	/// below produce identical, empty output from these functions.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Reads nothing and returns an empty array, so p_bs is left exactly where the previous read
	/// stopped.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No arguments, so nothing is written; the reader below returns an empty array.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CGrumbtAtrozEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// FlyWeapon also carries no arguments. Its writer and reader both leave p_bs unchanged.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// An empty array keeps the argument count at zero, matching the writer.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// A single bool flag written with one WriteBool call. How many bits that takes is up to
	/// CCriticalBitStream.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the one flag back. A length of one must match the one write, or later reads from the
	/// same stream drift.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, unboxed like the other flags. A boxed int such as 1 in element 0 throws
	/// InvalidCastException instead of being treated as true.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Single-element result holding the flag read back from the stream.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// The only argument is a GameObject, handed to CStaticSerializer together with the
	/// NetworkViewID stack and not p_bs, so this function writes nothing to the bit stream. The
	/// cast throws InvalidCastException if element 0 is not a GameObject. A null element casts to a
	/// null reference without error, and what happens next is up to SerializeGameObject.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}

	/// <summary>
	/// Reads nothing from p_bs, so the bit stream position is unchanged. The object comes from
	/// p_stack alone.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return array_obj;
	}

	/// <summary>
	/// Nothing is returned, so nothing is pushed or written.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, with the same layout as the HUD and hat toggles above.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the flag back into a one-element array.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}

	/// <summary>
	/// Two arguments in fixed order: a Color converted implicitly to Vector4, then a float. Unity
	/// maps r, g, b, a onto x, y, z, w, so { Color.red, 0.5f } writes the Vector4 (1, 0, 0, 1) and
	/// then 0.5. Element 1 must be a boxed float exactly: a boxed double 0.5 or int 1 throws
	/// InvalidCastException during unboxing.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Reads in the order written, Vector4 first and then the float. Reading the float first would
	/// take the start of the color as the float and shift every later read. The (Color) cast turns
	/// the value read back into a Color, so element 0 is a boxed Color, as it was on the sending
	/// side.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[2];
		array_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array_obj[1] = p_bs.ReadSingle();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool. The layout matches the other engines' VanishMesh, but each class keeps its own
	/// pair of functions.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool written above.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, written the same way as for VanishMesh.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Matching single-bool read.
	/// </summary>
	private static object[] CGrumbtAtrozEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No arguments in either direction.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CGrumbtAtrozEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No arguments; the reader below returns an empty array.
	/// </summary>
	private static void CGrumbtAtrozEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CGrumbtAtrozEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CGrumbtAtrozEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CGrumbtAtrozEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}

	/// <summary>
	/// Start of the Hero engine's calls. This one sends a single Color as a Vector4. The cast
	/// requires element 0 to be a boxed Color, so a boxed Vector4 throws InvalidCastException even
	/// though the two types convert implicitly.
	/// </summary>
	private static void CHeroEffectEngine_SetPlayerRingInAll_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
	}

	/// <summary>
	/// Converts the Vector4 read back into a Color before boxing it into the one-element array.
	/// </summary>
	private static object[] CHeroEffectEngine_SetPlayerRingInAll_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		return array_obj;
	}

	private static void CHeroEffectEngine_SetPlayerRingInAll_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_SetPlayerRingInAll_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool for the ring toggle.
	/// </summary>
	private static void CHeroEffectEngine_RPCTogglePlayerRing_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the toggle flag back.
	/// </summary>
	private static object[] CHeroEffectEngine_RPCTogglePlayerRing_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCTogglePlayerRing_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCTogglePlayerRing_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No arguments, so the writer emits nothing and the reader returns an empty array.
	/// </summary>
	private static void CHeroEffectEngine_DMDeathRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHeroEffectEngine_DMDeathRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CHeroEffectEngine_DMDeathRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_DMDeathRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// Also carries no arguments.
	/// </summary>
	private static void CHeroEffectEngine_DMHitRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHeroEffectEngine_DMHitRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CHeroEffectEngine_DMHitRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_DMHitRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, unboxed from element 0.
	/// </summary>
	private static void CHeroEffectEngine_RPCToogleInvAura_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single flag back.
	/// </summary>
	private static object[] CHeroEffectEngine_RPCToogleInvAura_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCToogleInvAura_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCToogleInvAura_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// Same single-bool layout as the GrumbtAtroz ToggleHUD, kept as a separate pair for this
	/// class.
	/// </summary>
	private static void CHeroEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CHeroEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CHeroEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// Three Colors written back to back in index order 0, 1, 2. Each takes the same Vector4 path,
	/// so the reader can tell them apart only by position: swapping two writes would swap the
	/// colors on the receiving side without any error.
	/// </summary>
	private static void CHeroEffectEngine_ApplyColorsRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		CStaticSerializer.SerializeVector4((Color)p_obj[1], p_bs);
		CStaticSerializer.SerializeVector4((Color)p_obj[2], p_bs);
	}

	/// <summary>
	/// The array length of 3 matches the three writes, and the elements are read in the same 0, 1,
	/// 2 order.
	/// </summary>
	private static object[] CHeroEffectEngine_ApplyColorsRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[3];
		array_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array_obj[1] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array_obj[2] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		return array_obj;
	}

	private static void CHeroEffectEngine_ApplyColorsRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_ApplyColorsRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}

	/// <summary>
	/// Same Color-then-float layout as the GrumbtAtroz background call. The float must arrive as a
	/// boxed float.
	/// </summary>
	private static void CHeroEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Color first, then the float, in the order they were written.
	/// </summary>
	private static object[] CHeroEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[2];
		array_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array_obj[1] = p_bs.ReadSingle();
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, written for this engine's vanish call.
	/// </summary>
	private static void CHeroEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CHeroEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, matching the reader below.
	/// </summary>
	private static void CHeroEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	private static object[] CHeroEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No payload in either direction.
	/// </summary>
	private static void CHeroEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHeroEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// No payload, so the stream position is unchanged.
	/// </summary>
	private static void CHeroEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object[] CHeroEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[0];
		return array_obj;
	}

	private static void CHeroEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CHeroEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}

	/// <summary>
	/// The IceCube engine's background call uses the same Color-then-float layout as the two other
	/// engines' background calls, so the same unboxing rules apply to elements 0 and 1.
	/// </summary>
	private static void CIceCubeEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}

	/// <summary>
	/// Reads the Vector4 and then the float, converting the first back to a Color.
	/// </summary>
	private static object[] CIceCubeEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[2];
		array_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		array_obj[1] = p_bs.ReadSingle();
		return array_obj;
	}

	private static void CIceCubeEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceCubeEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool, unboxed from element 0.
	/// </summary>
	private static void CIceCubeEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool back.
	/// </summary>
	private static object[] CIceCubeEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[]	array_obj = new object[1];
		array_obj[0] = p_bs.ReadBool();
		return array_obj;
	}

	private static void CIceCubeEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CIceCubeEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object	result = null;
		return result;
	}
	/// <summary>
	/// One bool. An empty argument array throws IndexOutOfRangeException here before anything is
	/// written.
	/// </summary>
	private static void CIceCubeEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
}

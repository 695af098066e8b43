/*
 * Converts the arguments of networked calls on several effect-engine types to and from a
 * CCriticalBitStream, using four static methods per call. The Serialization method casts each
 * entry of the object[] argument list and writes it in a fixed order. The matching Deserialization
 * method reads the same values in the same order into a new object[] of the same length.
 * GameObject arguments are handed to the NetworkViewID stack instead of the bit stream. Every
 * Return pair in this class writes nothing and reads back null, so none of these calls sends a
 * result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Result reader for RPCSetProjectorVariable. It reads nothing from p_bs or p_stack and returns
	/// null, which matches a result writer that puts nothing on the wire. If this call ever
	/// returned a value, the writer and this reader would have to change together.
	/// </summary>
	private static object CBeholderEffectEngine_RPCSetProjectorVariable_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Nothing is consumed from the stream, so whatever follows is left for the next reader.
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Writes ToggleDMProjector's single argument. The (Boolean) cast is an unbox, so p_obj[0] must
	/// be a boxed bool. A null entry throws NullReferenceException, and any other boxed type, even
	/// the int 1, throws InvalidCastException before anything is written.
	/// </summary>
	private static void CBeholderEffectEngine_ToggleDMProjector_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// This is the whole message for the call, so the reader must take exactly one bool and
		// nothing more.
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	/// <summary>
	/// Reads ToggleDMProjector's argument back. The array length of 1 matches the one value the
	/// serializer wrote, and the reader must consume exactly what the writer produced or the stream
	/// falls out of step.
	/// </summary>
	private static object[] CBeholderEffectEngine_ToggleDMProjector_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		// ReadBool's result is boxed into the array, so the receiver gets the same bool type the
		// sender passed in.
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	/// <summary>
	/// ToggleDMProjector sends no result. p_obj is never read, so any value, including null, is
	/// accepted here.
	/// </summary>
	private static void CBeholderEffectEngine_ToggleDMProjector_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Counterpart of the empty result writer above: nothing was written, so nothing is read and
	/// null is returned.
	/// </summary>
	private static object CBeholderEffectEngine_ToggleDMProjector_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Writes RPCSetBackgroundColor's two arguments in a fixed order: the colour first, then a
	/// float. For example, (new Color(1, 0, 0, 1), 0.5f) sends the colour through SerializeVector4
	/// and then writes 0.5. p_obj[1] must be a boxed float exactly; a boxed double such as 0.5 or a
	/// boxed int fails the unbox with InvalidCastException.
	/// </summary>
	private static void CBeholderEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The unboxed Color is passed straight to SerializeVector4. The reader undoes this with
		// DeserializeVector4 followed by a cast back to Color.
		CStaticSerializer.SerializeVector4 ((Color)p_obj[0], p_bs);
		p_bs.WriteSingle ((Single)p_obj[1]);
	}

	/// <summary>
	/// Rebuilds the two-entry argument list in write order, with the colour at index 0 and the
	/// float at index 1. Swapping the two reads would make colour data be taken as the float and
	/// the float as part of the colour.
	/// </summary>
	private static object[] CBeholderEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[2];
		// The cast back to Color means index 0 holds a boxed Color. Without it the array would
		// hold whatever DeserializeVector4 returns, and a receiver unboxing that entry as Color
		// would fail unless the type were Color itself.
		objRet[0] = (Color)CStaticSerializer.DeserializeVector4 (p_bs);
		// ReadSingle has to come after the colour read, in the same position that WriteSingle took
		// after SerializeVector4.
		objRet[1] = p_bs.ReadSingle ();
		return objRet;
	}

	/// <summary>
	/// RPCSetBackgroundColor sends no result, so neither stream is written.
	/// </summary>
	private static void CBeholderEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Always null, matching the empty writer above.
	/// </summary>
	private static object CBeholderEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// RPCVanishMesh carries one bool. Every RPCVanishMesh and RPCReapearMesh serializer in this
	/// class writes the same single bool, whichever engine it belongs to.
	/// </summary>
	private static void CBeholderEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	/// <summary>
	/// Returns a one-entry array holding the bool read from p_bs.
	/// </summary>
	private static object[] CBeholderEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	/// <summary>
	/// No result travels for RPCVanishMesh; p_obj is ignored.
	/// </summary>
	private static void CBeholderEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBeholderEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Same one-bool layout as RPCVanishMesh. p_obj[0] must be a boxed bool or the unbox throws.
	/// </summary>
	private static void CBeholderEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	/// <summary>
	/// Reads the single bool in the same position the writer put it.
	/// </summary>
	private static object[] CBeholderEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBeholderEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBeholderEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// RPCBecameVisible takes no arguments, so nothing is written to either stream. p_obj is never
	/// read, so it may be empty or null.
	/// </summary>
	private static void CBeholderEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Returns a zero-length array instead of null, so the receiver always gets an argument list
	/// whose length, 0, matches the call's parameter count.
	/// </summary>
	private static object[] CBeholderEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBeholderEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Null whatever the stream holds, because the matching writer sends nothing.
	/// </summary>
	private static object CBeholderEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// RPCBecameInvinsible has no arguments either, so it follows the same empty layout as
	/// RPCBecameVisible.
	/// </summary>
	private static void CBeholderEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Empty argument list, sized 0 to match the nothing that was written.
	/// </summary>
	private static object[] CBeholderEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBeholderEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBeholderEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// The Berserker engine's methods use the same four-method pattern. Its no-argument calls
	/// RPCEnemyBecameVisible, RPCEnemyBecameInvinsible and RPCFlyWeapon write nothing and read back
	/// an empty array.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCEnemyBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	/// <summary>
	/// Zero entries, because RPCEnemyBecameVisible sends no data.
	/// </summary>
	private static object[] CBerserkerEffectEngine_RPCEnemyBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCEnemyBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBerserkerEffectEngine_RPCEnemyBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBerserkerEffectEngine_RPCEnemyBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// RPCFlyWeapon sends no arguments. Any data the receiver needs has to come from its own state
	/// rather than this message.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCFlyWeapon_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBerserkerEffectEngine_RPCFlyWeapon_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCFlyWeapon_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCFlyWeapon_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// ToggleHUD carries a single bool, written with the same unbox rules as the other toggles: a
	/// null or non-bool entry throws before any write.
	/// </summary>
	private static void CBerserkerEffectEngine_ToggleHUD_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	/// <summary>
	/// One-entry array for ToggleHUD's bool, read from the same position it was written.
	/// </summary>
	private static object[] CBerserkerEffectEngine_ToggleHUD_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_ToggleHUD_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_ToggleHUD_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// DMHatToggle uses the single-bool layout as well.
	/// </summary>
	private static void CBerserkerEffectEngine_DMHatToggle_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBerserkerEffectEngine_DMHatToggle_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_DMHatToggle_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_DMHatToggle_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// RPCSetProjectorVariable sends its GameObject through p_stack, not p_bs: SerializeGameObject
	/// receives only the stack, so no bytes go into the bit stream for this argument. The
	/// receiver's stack must therefore hold the matching entry when DeserializeGameObject runs.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCSetProjectorVariable_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// This is a reference cast, not an unbox, so a null p_obj[0] passes the cast. A value that
		// is not a GameObject throws InvalidCastException.
		CStaticSerializer.SerializeGameObject ((GameObject)p_obj[0], p_stack);
	}

	/// <summary>
	/// Reads the GameObject back from p_stack and does not touch p_bs, mirroring the writer.
	/// </summary>
	private static object[] CBerserkerEffectEngine_RPCSetProjectorVariable_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = CStaticSerializer.DeserializeGameObject (p_stack);
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCSetProjectorVariable_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCSetProjectorVariable_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Berserker's ToggleDMProjector is written exactly as the Beholder engine's: one boxed bool.
	/// </summary>
	private static void CBerserkerEffectEngine_ToggleDMProjector_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBerserkerEffectEngine_ToggleDMProjector_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_ToggleDMProjector_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_ToggleDMProjector_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Berserker's background-colour call keeps the Color-then-float order. Reordering the writes
	/// here without reordering the reads below would corrupt both values.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4 ((Color)p_obj[0], p_bs);
		p_bs.WriteSingle ((Single)p_obj[1]);
	}

	/// <summary>
	/// The two entries come back in write order: the Color at index 0, the float at index 1.
	/// </summary>
	private static object[] CBerserkerEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[2];
		objRet[0] = (Color)CStaticSerializer.DeserializeVector4 (p_bs);
		// The float is read only after the whole colour has been consumed.
		objRet[1] = p_bs.ReadSingle ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// One bool, as for every RPCVanishMesh in this class.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBerserkerEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBerserkerEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBerserkerEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Berserker's visibility calls carry no data, so the empty writer pairs with the zero-length
	/// reader.
	/// </summary>
	private static void CBerserkerEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBerserkerEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBerserkerEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBerserkerEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBerserkerEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBerserkerEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// The BigFan engine offers the same background-colour call with the Color-then-float layout.
	/// Passing a double or an int as the second argument fails the unbox.
	/// </summary>
	private static void CBigFanEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4 ((Color)p_obj[0], p_bs);
		p_bs.WriteSingle ((Single)p_obj[1]);
	}

	private static object[] CBigFanEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[2];
		objRet[0] = (Color)CStaticSerializer.DeserializeVector4 (p_bs);
		objRet[1] = p_bs.ReadSingle ();
		return objRet;
	}

	private static void CBigFanEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBigFanEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// BigFan's RPCVanishMesh writes the same single bool as the other engines.
	/// </summary>
	private static void CBigFanEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBigFanEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBigFanEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBigFanEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBigFanEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBigFanEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBigFanEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBigFanEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// No arguments for BigFan's RPCBecameVisible, so the message body is empty.
	/// </summary>
	private static void CBigFanEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBigFanEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBigFanEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBigFanEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBigFanEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBigFanEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBigFanEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBigFanEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// BossChest's background-colour call follows the same two-value layout; p_obj must hold a
	/// boxed Color at 0 and a boxed float at 1.
	/// </summary>
	private static void CBossChestEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4 ((Color)p_obj[0], p_bs);
		p_bs.WriteSingle ((Single)p_obj[1]);
	}

	private static object[] CBossChestEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[2];
		objRet[0] = (Color)CStaticSerializer.DeserializeVector4 (p_bs);
		objRet[1] = p_bs.ReadSingle ();
		return objRet;
	}

	private static void CBossChestEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBossChestEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// Single bool, unboxed from p_obj[0].
	/// </summary>
	private static void CBossChestEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBossChestEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBossChestEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBossChestEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBossChestEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	private static object[] CBossChestEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	private static void CBossChestEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBossChestEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// BossChest's visibility calls send no arguments and return an empty argument list.
	/// </summary>
	private static void CBossChestEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBossChestEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBossChestEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBossChestEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	private static void CBossChestEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object[] CBossChestEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[0];
		return objRet;
	}

	private static void CBossChestEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBossChestEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// BreakableProp's background-colour call writes the Color and then the float, in the order its
	/// reader expects.
	/// </summary>
	private static void CBreakablePropEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4 ((Color)p_obj[0], p_bs);
		p_bs.WriteSingle ((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the colour first and the float second, giving a two-entry array.
	/// </summary>
	private static object[] CBreakablePropEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[2];
		objRet[0] = (Color)CStaticSerializer.DeserializeVector4 (p_bs);
		objRet[1] = p_bs.ReadSingle ();
		return objRet;
	}

	private static void CBreakablePropEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}

	private static object CBreakablePropEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object objReturn = null;
		return objReturn;
	}

	/// <summary>
	/// BreakableProp's RPCVanishMesh carries one bool, with the same unbox rules as the other
	/// engines.
	/// </summary>
	private static void CBreakablePropEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool ((Boolean)p_obj[0]);
	}

	/// <summary>
	/// One-entry array holding the bool from p_bs.
	/// </summary>
	private static object[] CBreakablePropEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] objRet = new object[1];
		objRet[0] = p_bs.ReadBool ();
		return objRet;
	}

	/// <summary>
	/// No result is written for BreakableProp's RPCVanishMesh; p_obj is ignored.
	/// </summary>
	private static void CBreakablePropEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		return ;
	}
}

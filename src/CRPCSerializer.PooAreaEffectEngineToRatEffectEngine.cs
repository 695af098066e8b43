/*
 * Converts the argument lists of RPC methods on several effect engine classes to and from a
 * CCriticalBitStream, and does the same for their return values. For each method name, the
 * _Serialization method writes the elements of p_obj in index order, and the _Deserialization
 * method reads them back in that same order into a new object array whose length equals the number
 * of values read. Bools, floats and Colors (sent as Vector4) go through the bit stream. GameObject
 * arguments go through the shared Stack<NetworkViewID> instead, so both sides must use the stack
 * that belongs to the same message. Methods without arguments write nothing and read back an empty
 * array, and every return converter here writes nothing and reads back null.
 */
#region FileName
using UnityEngine;
using System.Collections.Generic;
public static partial class CRPCSerializer
{
	/// <summary>
	/// Writes nothing, so the matching ReturnDeserialization has nothing to consume and yields
	/// null. p_obj is never examined, so any value, including null, is accepted.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Reads no bits from p_bs, so the stream stays where the caller left it, and the result is
	/// null.
	/// </summary>
	private static object CPooAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments are sent. p_obj is neither read nor length-checked, so a null or non-empty
	/// array passes without error and nothing reaches the stream.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a new zero-length array rather than null, so a caller that counts or iterates the
	/// arguments sees zero items instead of a null reference.
	/// </summary>
	private static object[] CPooAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	/// <summary>
	/// The return side carries no payload either, so p_obj is ignored here as well.
	/// </summary>
	private static void CPooAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CPooAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Same zero-argument shape as the CPooAreaEffectEngine pair above: a fresh empty array on each
	/// call, with p_bs left untouched.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRabbitBreederEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCFlyWeapon carries no arguments, so the stream is not touched.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRabbitBreederEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes exactly one bool taken from p_obj[0]. Unboxing needs a boxed bool, so a null element
	/// throws NullReferenceException, another boxed type throws InvalidCastException, and an empty
	/// array throws IndexOutOfRangeException before anything is written.
	/// </summary>
	private static void CRabbitBreederEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads back the single bool written by ToggleHUD_Serialization. For example, true written on
	/// the sending side comes back as ret[0] == true in a one-element array. Reading more or fewer
	/// values than were written would shift every later read from the same stream.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// ToggleHUD has no return payload, so null is produced without reading p_bs.
	/// </summary>
	private static object CRabbitBreederEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Same one-bool layout as ToggleHUD. Each pair is a separate method, so changing this layout
	/// means changing only its own Deserialization partner to match.
	/// </summary>
	private static void CRabbitBreederEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// The array length of 1 matches the one bool written by the serializer.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Puts the GameObject argument onto p_stack rather than into p_bs, so the bit stream carries
	/// no data for this call. The matching deserializer must be given the same stack to get the
	/// object back.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Reads only from p_stack and leaves p_bs untouched. Element 0 holds whatever
	/// CStaticSerializer.DeserializeGameObject returns for that stack.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes one bool. If p_obj[0] holds a boxed value of another type, the cast fails before the
	/// stream is changed.
	/// </summary>
	private static void CRabbitBreederEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Mirrors the one-bool write above, so the element count and type must stay in step with it.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes two values in order: first the Color in p_obj[0], handed to SerializeVector4 through
	/// Unity's implicit Color to Vector4 conversion (r, g, b, a become x, y, z, w), then the float
	/// in p_obj[1]. For Color(1, 0.5, 0, 1) and 2.0f, the stream receives the Vector4 (1, 0.5, 0,
	/// 1) followed by 2.0.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// The float cast is an unbox, so p_obj[1] must hold a boxed float; a boxed double or int
		// throws InvalidCastException rather than being converted.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads in the same order as written: the Vector4 first, then the float.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[2];
		// The Vector4 is turned back into a Color component by component, so (1, 0.5, 0, 1)
		// becomes r 1, g 0.5, b 0, a 1. Reading the float first would misinterpret the stream.
		ret[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The trailing float, 2.0 in the example above, lands in ret[1].
		ret[1] = p_bs.ReadSingle();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool on the stream. RPCReapearMesh below uses the identical layout, so the stream data
	/// alone does not tell the two calls apart.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the one bool written by RPCVanishMesh_Serialization into a one-element array.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Same single-bool layout as RPCVanishMesh above.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CRabbitBreederEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Like RPCEnemyBecameVisible above, this call sends no arguments.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Empty argument array, which matches the empty write above.
	/// </summary>
	private static object[] CRabbitBreederEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments, so nothing is written.
	/// </summary>
	private static void CRabbitBreederEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRabbitBreederEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRabbitBreederEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRabbitBreederEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// From here on, the CRangedDragonEffectEngine converters repeat the CRabbitBreederEffectEngine
	/// layouts name for name, so each pair can be checked against its counterpart above. This one
	/// writes nothing.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRangedDragonEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRangedDragonEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero arguments, so a new empty array is returned and no bits are read.
	/// </summary>
	private static object[] CRangedDragonEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes one bool from p_obj[0]. A missing or non-bool element throws before the stream is
	/// changed.
	/// </summary>
	private static void CRangedDragonEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Rebuilds the one-element argument array from a single bool read.
	/// </summary>
	private static object[] CRangedDragonEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CRangedDragonEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// The GameObject travels on p_stack, not p_bs, as in the CRabbitBreederEffectEngine version.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// The deserializer must be given the same stack that the serializer used, or a different
	/// object would come back.
	/// </summary>
	private static object[] CRangedDragonEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool, the same layout as ToggleHUD.
	/// </summary>
	private static void CRangedDragonEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CRangedDragonEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Two values, Color then float, in the same layout as the CRabbitBreederEffectEngine
	/// RPCSetBackgroundColor.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The Color must be written before the float, because the deserializer reads the Vector4
		// first.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CRangedDragonEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Array length 2 matches the two values written: the Color and the float.
		object[] ret = new object[2];
		// Converts the Vector4 read from the stream back into a Color, so x, y, z, w become r, g,
		// b, a.
		ret[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		ret[1] = p_bs.ReadSingle();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes one bool for RPCVanishMesh.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CRangedDragonEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool for RPCReapearMesh, which has the same layout as RPCVanishMesh above.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CRangedDragonEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments are carried.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRangedDragonEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments, so p_bs and p_stack are left untouched.
	/// </summary>
	private static void CRangedDragonEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRangedDragonEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRangedDragonEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRangedDragonEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// The CRatEffectEngine converters use the same layouts as the two classes above for the method
	/// names they share. This zero-argument one writes nothing.
	/// </summary>
	private static void CRatEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero-length result, because the serializer above writes nothing.
	/// </summary>
	private static object[] CRatEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRatEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRatEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	private static void CRatEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRatEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRatEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRatEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCFlyWeapon carries no arguments for this class either.
	/// </summary>
	private static void CRatEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CRatEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[0];
		return ret;
	}
	
	private static void CRatEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRatEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes the single bool argument from p_obj[0] to p_bs.
	/// </summary>
	private static void CRatEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads one bool back into a new one-element array, in step with the write above.
	/// </summary>
	private static object[] CRatEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRatEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CRatEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool, using the same layout as ToggleHUD.
	/// </summary>
	private static void CRatEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Rebuilds the one-bool argument array. Its length must stay equal to the number of values the
	/// serializer writes.
	/// </summary>
	private static object[] CRatEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] ret = new object[1];
		ret[0] = p_bs.ReadBool();
		return ret;
	}
	
	private static void CRatEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// DMHatToggle has no return payload, so null is returned without reading p_bs.
	/// </summary>
	private static object CRatEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				object ret = null;
		return ret;
	}
}
#endregion

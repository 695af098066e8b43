/* ------------------------
 * Auto Generated Code
 * ------------------------ */
using System.Collections.Generic;

public static partial class CRPCSerializer
{

	/// <summary>
	/// Reads nothing from p_bs, so its read position is left where it was, and hands back null as
	/// the result of the RPC.
	/// </summary>
	private static object CDiscordTurretEffectEngine_RPCBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object _ret = null;
		return _ret;
    }

	//###

	private static void CDmBombEffectEngine_RPCSetBackgroundColor_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The color is written as a four-float vector before the float argument, and the
		// deserializer reads them back in this same order. Swapping these two lines on one side
		// only would misread every value after them. For example, Color(1, 0, 0, 1) with 0.5f goes
		// out as 1, 0, 0, 1 and then 0.5. p_obj[0] must box a UnityEngine.Color, or the unboxing
		// cast throws InvalidCastException before anything is written.
		CStaticSerializer.SerializeVector4( (UnityEngine.Color) p_obj[ 0 ], p_bs );
		// p_obj[1] must box exactly a System.Single. A boxed double or int fails this unboxing
		// cast even though the number itself would convert.
		p_bs.WriteSingle( (System.Single) p_obj[ 1 ] );
    }

	//###

	private static object[] CDmBombEffectEngine_RPCSetBackgroundColor_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The array length equals the argument count of the RPC, two here, and the slots are
		// filled in the order the serializer wrote them.
		object[] _obj = new object[ 2 ];
		// The vector read first is turned back into a Color through Unity's Vector4-to-Color
		// conversion, which undoes the conversion done on the write side.
		_obj[ 0 ] = (UnityEngine.Color) CStaticSerializer.DeserializeVector4( p_bs );
		// This is read second because it was written second. Reading it before the vector would
		// consume data that belongs to the color and shift every later read.
		_obj[ 1 ] = (System.Single) p_bs.ReadSingle( );
		// Index 0 holds the color and index 1 holds the float, matching the positions the
		// serializer took them from in p_obj.
		return _obj;
    }

	//###

	private static void CDmBombEffectEngine_RPCSetBackgroundColor_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CDmBombEffectEngine_RPCSetBackgroundColor_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return serializer above writes nothing, so this reads nothing and uses null to stand
		// for the absent result.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CDmBombEffectEngine_RPCVanishMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// This bool is the whole payload of the RPC. p_obj needs at least one element and index 0
		// must box a bool; otherwise indexing or unboxing throws before any bit is written.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CDmBombEffectEngine_RPCVanishMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is one slot for the single bool written by the matching serializer.
		object[] _obj = new object[ 1 ];
		// ReadBool mirrors the WriteBool on the sending side, so the flag arrives as sent. The
		// cast only marks the value that gets boxed into the object array.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CDmBombEffectEngine_RPCVanishMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CDmBombEffectEngine_RPCVanishMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The RPCVanishMesh return serializer writes nothing, so no bits are read here and null
		// takes the place of a result.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CDmBombEffectEngine_RPCReapearMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// This uses the same single-bool layout as RPCVanishMesh. The two RPCs differ in which
		// handler pair is picked, not in what goes on the stream.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CDmBombEffectEngine_RPCReapearMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The array is sized one, matching the single WriteBool of the serializer above; a longer
		// array would leave trailing null arguments.
		object[] _obj = new object[ 1 ];
		// This is the only read for this RPC, so exactly one bool's worth of p_bs is consumed.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CDmBombEffectEngine_RPCReapearMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CDmBombEffectEngine_RPCReapearMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// No return payload exists for RPCReapearMesh, so the stream is not touched and null comes
		// back.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CDmBombEffectEngine_RPCBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CDmBombEffectEngine_RPCBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The array is zero-length rather than null, so the receiving side still gets a usable,
		// empty argument list. The serializer for RPCBecameVisible writes nothing, so nothing is
		// read.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CDmBombEffectEngine_RPCBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CDmBombEffectEngine_RPCBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// Nothing was written as a return value, so nothing is read and the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CDmBombEffectEngine_RPCBecameInvinsible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CDmBombEffectEngine_RPCBecameInvinsible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCBecameInvinsible carries no arguments. The empty array matches the empty serializer
		// above, and p_bs is left untouched for whatever is read next.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CDmBombEffectEngine_RPCBecameInvinsible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CDmBombEffectEngine_RPCBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// This is the same empty return path as the other argument-less RPCs: no read, null
		// result.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCEnemyBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCEnemyBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// CElderDragonEffectEngine's RPCEnemyBecameVisible takes no arguments, so deserialization
		// consumes no bits and only allocates an empty array.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCEnemyBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// Null marks that this RPC has no return value; the paired return serializer writes
		// nothing.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCEnemyBecameInvinsible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCEnemyBecameInvinsible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are no arguments, so the empty serializer and this empty array agree on a
		// zero-length payload.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return serializer is empty, so nothing is read and null is returned.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCFlyWeapon_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCFlyWeapon_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCFlyWeapon sends no data. The receiver gets an empty argument array and the stream
		// position does not move.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCFlyWeapon_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCFlyWeapon_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no result to read back, so the value is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_ToggleHUD_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// ToggleHUD sends one bool as its entire payload. A non-bool in p_obj[0] fails the
		// unboxing cast.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_ToggleHUD_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// This is a single slot, matching the one WriteBool in the serializer.
		object[] _obj = new object[ 1 ];
		// The read order and type match the write exactly, so the flag comes back with the value
		// that was sent.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_ToggleHUD_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_ToggleHUD_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The ToggleHUD return serializer writes nothing, so null is the result and no bits are
		// consumed.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_DMHatToggle_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// DMHatToggle uses the same one-bool layout as ToggleHUD.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_DMHatToggle_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// The flag is read from p_bs at the current position; this single read is all the stream
		// holds for this RPC.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_DMHatToggle_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_DMHatToggle_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return data, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCSetProjectorVariable_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The GameObject is passed to SerializeGameObject with p_stack, not p_bs, so this argument
		// travels through the NetworkViewID stack. The call is not given the bit stream, so it
		// cannot write to it.
		CStaticSerializer.SerializeGameObject( (UnityEngine.GameObject) p_obj[ 0 ], p_stack );
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCSetProjectorVariable_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is one slot, for the GameObject pulled back from p_stack.
		object[] _obj = new object[ 1 ];
		// The value is read from p_stack, where the serializer put it, and p_bs is not consulted.
		// A null result passes through this cast unchanged; a non-GameObject result would throw
		// InvalidCastException.
		_obj[ 0 ] = (UnityEngine.GameObject) CStaticSerializer.DeserializeGameObject( p_stack );
		// The returned array holds the single GameObject argument at index 0.
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCSetProjectorVariable_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCSetProjectorVariable_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCSetProjectorVariable has no return payload, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_ToggleDMProjector_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// ToggleDMProjector writes one bool; p_obj[0] must box a bool.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_ToggleDMProjector_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// This mirrors the single write above, consuming exactly one bool from p_bs.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_ToggleDMProjector_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_ToggleDMProjector_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// No return value is serialized, so none is read back.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCSetBackgroundColor_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// This has the same layout as CDmBombEffectEngine's background color: four floats for the
		// color, then the float argument. Both sides must keep this order.
		CStaticSerializer.SerializeVector4( (UnityEngine.Color) p_obj[ 0 ], p_bs );
		// The second argument must be a boxed System.Single for this unboxing cast to succeed.
		p_bs.WriteSingle( (System.Single) p_obj[ 1 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCSetBackgroundColor_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are two slots, color then float, in write order.
		object[] _obj = new object[ 2 ];
		// The vector is converted back into a Color, undoing the write-side conversion.
		_obj[ 0 ] = (UnityEngine.Color) CStaticSerializer.DeserializeVector4( p_bs );
		// The float comes second to match the serializer; reading it first would take values meant
		// for the color.
		_obj[ 1 ] = (System.Single) p_bs.ReadSingle( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCSetBackgroundColor_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCSetBackgroundColor_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return payload, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCVanishMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// One bool is the whole RPCVanishMesh payload for this engine.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCVanishMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// A single ReadBool pairs with the single WriteBool above.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCVanishMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCVanishMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return side is empty, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCReapearMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCReapearMesh writes the same one-bool payload as RPCVanishMesh.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCReapearMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// The flag is read back in the position where it was written.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCReapearMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCReapearMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no result to deserialize, so null is returned.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The RPC has no arguments, so the array is empty and no read is made.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return serializer is empty, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CElderDragonEffectEngine_RPCBecameInvinsible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CElderDragonEffectEngine_RPCBecameInvinsible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The argument list is empty, matching the empty serializer for RPCBecameInvinsible.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CElderDragonEffectEngine_RPCBecameInvinsible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CElderDragonEffectEngine_RPCBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return value, so null is returned.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCEnemyBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCEnemyBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// CEnemyBasicEffectEngine's RPCEnemyBecameVisible sends nothing, so an empty argument
		// array is produced without touching p_bs.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCEnemyBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// No return data is read, so the value is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCEnemyBecameInvinsible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCEnemyBecameInvinsible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are no arguments to read, so the array is zero-length.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The result is null because nothing was written as a return value.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCFlyWeapon_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCFlyWeapon_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCFlyWeapon has an empty payload here as well; the receiver gets an empty array.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCFlyWeapon_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCFlyWeapon_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return payload.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_ToggleHUD_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// ToggleHUD carries a single bool, and the unboxing cast requires p_obj[0] to hold one.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_ToggleHUD_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// This reads exactly one bool, the same amount the serializer wrote.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_ToggleHUD_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_ToggleHUD_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is nothing to read for the return, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_DMHatToggle_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// DMHatToggle writes one bool in the same way as ToggleHUD.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_DMHatToggle_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// The single read matches the single write.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_DMHatToggle_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_DMHatToggle_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The result is null because no return data exists.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCSetProjectorVariable_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The GameObject goes through p_stack rather than the bit stream, just as for
		// CElderDragonEffectEngine.
		CStaticSerializer.SerializeGameObject( (UnityEngine.GameObject) p_obj[ 0 ], p_stack );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCSetProjectorVariable_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// The GameObject is taken from p_stack. A null reference passes through the cast; any
		// other type throws InvalidCastException.
		_obj[ 0 ] = (UnityEngine.GameObject) CStaticSerializer.DeserializeGameObject( p_stack );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCSetProjectorVariable_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCSetProjectorVariable_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// No return payload is read, so null is returned.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_ToggleDMProjector_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// ToggleDMProjector writes one bool, the whole payload.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_ToggleDMProjector_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// One ReadBool pairs with the one WriteBool above.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_ToggleDMProjector_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_ToggleDMProjector_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return side is empty, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCSetBackgroundColor_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The color is written first as four floats, then the float. The deserializer below
		// depends on this exact order and on p_obj[0] boxing a Color.
		CStaticSerializer.SerializeVector4( (UnityEngine.Color) p_obj[ 0 ], p_bs );
		// p_obj[1] must be a boxed System.Single, not another numeric type.
		p_bs.WriteSingle( (System.Single) p_obj[ 1 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCSetBackgroundColor_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are two slots, filled in write order.
		object[] _obj = new object[ 2 ];
		// The color is rebuilt from the vector that was written first.
		_obj[ 0 ] = (UnityEngine.Color) CStaticSerializer.DeserializeVector4( p_bs );
		// The float is read second to stay aligned with the write order.
		_obj[ 1 ] = (System.Single) p_bs.ReadSingle( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCSetBackgroundColor_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCSetBackgroundColor_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return data, so the result is null.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCVanishMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCVanishMesh sends one bool.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCVanishMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// The flag is read back from the same position it was written to.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCVanishMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCVanishMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The result is null because the return serializer writes nothing.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCReapearMesh_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// RPCReapearMesh sends one bool, laid out the same as RPCVanishMesh.
		p_bs.WriteBool( (System.Boolean) p_obj[ 0 ] );
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCReapearMesh_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		object[] _obj = new object[ 1 ];
		// A single ReadBool consumes the single written flag.
		_obj[ 0 ] = (System.Boolean) p_bs.ReadBool( );
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCReapearMesh_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCReapearMesh_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There is no return payload.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are no arguments, so the array is empty and the stream is not read.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The result is null; nothing was written for a return.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCBecameInvinsible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBasicEffectEngine_RPCBecameInvinsible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// There are no arguments for RPCBecameInvinsible, so an empty array is returned and p_bs
		// keeps its position.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBasicEffectEngine_RPCBecameInvinsible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBasicEffectEngine_RPCBecameInvinsible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The return is empty, so null is returned.
		object _ret = null;
		return _ret;
    }

	//###

	private static void CEnemyBossEffectEngine_RPCEnemyBecameVisible_Serialization( object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object[] CEnemyBossEffectEngine_RPCEnemyBecameVisible_Deserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// CEnemyBossEffectEngine's RPCEnemyBecameVisible sends nothing, so deserialization only
		// allocates an empty argument array.
		object[] _obj = new object[ 0 ];
		return _obj;
    }

	//###

	private static void CEnemyBossEffectEngine_RPCEnemyBecameVisible_ReturnSerialization( object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
    }

	//###

	private static object CEnemyBossEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization( CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack )
	{
		// The paired return serializer writes nothing, so nothing is read and the result is null.
		object _ret = null;
		return _ret;
    }
}

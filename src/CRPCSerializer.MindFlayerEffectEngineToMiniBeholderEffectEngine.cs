/*
 * Converts the argument lists of effect-engine remote procedure calls to and from a
 * CCriticalBitStream, with one static method for each RPC and direction. For each RPC, the
 * _Serialization method takes the boxed arguments in call order and writes them. The matching
 * _Deserialization method reads the same fields back in the same order into a new object[] sized
 * to the argument count. GameObject arguments go through the shared NetworkViewID stack instead of
 * the bit stream. The _ReturnSerialization methods write nothing and the _ReturnDeserialization
 * methods yield null, so no return value is sent for these calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static partial class CRPCSerializer
{
	/// <summary>
	/// RPCFlyWeapon carries no arguments, so nothing is written and the paired deserializer reads
	/// nothing. Adding a parameter means changing both methods together.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMindFlayerEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns an empty array rather than null, so a caller that checks the length or spreads
		// the array as call arguments sees zero arguments instead of a null reference.
		object[] result = new object[0];
				return result;
	}
	
	/// <summary>
	/// Writes nothing for the return value. The matching reader returns null without touching the
	/// stream, so both sides stay at zero bits.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// null stands for "no return value". Nothing is read from p_bs, so the stream position
		// stays where the argument reader left it.
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Writes the single bool argument. The cast is an unbox, so p_obj[0] must hold a boxed bool;
	/// any other type, or null, throws before anything is written.
	/// </summary>
	private static void CMindFlayerEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads exactly one bool, mirroring the writer. The count and order of reads must match the
	/// write side, or every later field in the stream would be misaligned.
	/// </summary>
	private static object[] CMindFlayerEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		// The read bool is boxed into the array. For example, a sender passing true yields result
		// = { true }.
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	/// <summary>
	/// ToggleHUD returns nothing across the wire, so this writes no bits. It must stay empty as
	/// long as the reader below reads none.
	/// </summary>
	private static void CMindFlayerEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// DMHatToggle uses the same one-bool layout as ToggleHUD. The two are separate methods, so
	/// changing one layout leaves the other as it is.
	/// </summary>
	private static void CMindFlayerEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the one bool written by the DMHatToggle writer, in the same position.
	/// </summary>
	private static object[] CMindFlayerEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// The GameObject is passed to CStaticSerializer with p_stack, not p_bs, so this RPC writes
	/// nothing to the bit stream itself. The receiver must take the object from the same stack in
	/// the deserializer below.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The cast needs p_obj[0] to be a GameObject or null, since a reference cast lets null
		// through to SerializeGameObject.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	private static object[] CMindFlayerEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		// Reads from p_stack rather than p_bs, matching the writer, so the bit stream position is
		// unchanged by this call.
		result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// ToggleDMProjector sends one bool, with the same unboxing rule: p_obj[0] must be a boxed
	/// bool.
	/// </summary>
	private static void CMindFlayerEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the single bool back into a one-element array.
	/// </summary>
	private static object[] CMindFlayerEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Takes two arguments in fixed order, a Color and then a float. The Color is converted to
	/// Vector4, which Unity maps as r, g, b, a to x, y, z, w, so the Vector4 writer can be reused.
	/// The float is written after it.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Both casts are needed. (Color) unboxes p_obj[0], which must hold a boxed Color, and only
		// then does the conversion to Vector4 apply. Unboxing straight to Vector4 would throw.
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		// The float must be boxed as float. A boxed double or int, such as a literal 1 passed
		// without an f suffix, throws InvalidCastException on unboxing.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads in the writer's order: the Vector4 components first, then the float. Swapping the two
	/// reads would make the Vector4 reader consume the float's bits.
	/// </summary>
	private static object[] CMindFlayerEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[2];
		// Converts back from Vector4 to Color, so the receiver gets the type the sender passed.
		// For example, Color(1, 0, 0, 0.5) goes out as Vector4(1, 0, 0, 0.5) and comes back as the
		// same Color.
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float follows the colour in the stream, so it is read only after the colour's
		// components have been consumed.
		result[1] = p_bs.ReadSingle();
		return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCVanishMesh sends one bool, using the same layout as the toggle RPCs above.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the bool back. An empty or short stream here would fail inside ReadBool, not in this
	/// method.
	/// </summary>
	private static object[] CMindFlayerEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCReapearMesh has the same bit layout as RPCVanishMesh. The data alone cannot tell the two
	/// calls apart; the receiver relies on which deserializer is chosen for the call.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMindFlayerEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCBecameVisible carries no arguments, so nothing is written.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMindFlayerEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns an empty argument array so the receiving call is made with no parameters.
		object[] result = new object[0];
				return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCBecameInvinsible also carries no arguments. It is the zero-argument counterpart to
	/// RPCBecameVisible.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMindFlayerEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMindFlayerEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// CMindFlayerShieldEffectEngine has its own copy of the Color-then-float layout. It matches
	/// CMindFlayerEffectEngine's layout, but as a separate method, so any change must be repeated
	/// in each copy.
	/// </summary>
	private static void CMindFlayerShieldEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the colour and then the float, in the same order the shield writer uses.
	/// </summary>
	private static object[] CMindFlayerShieldEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();
		return result;
	}
	
	private static void CMindFlayerShieldEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerShieldEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Shield RPCVanishMesh writes one unboxed bool, the same as the other engines' vanish calls.
	/// </summary>
	private static void CMindFlayerShieldEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMindFlayerShieldEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerShieldEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerShieldEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Shield RPCReapearMesh writes one unboxed bool with the same layout as its vanish call.
	/// </summary>
	private static void CMindFlayerShieldEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMindFlayerShieldEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMindFlayerShieldEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerShieldEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Shield RPCBecameVisible has no arguments, so nothing is written.
	/// </summary>
	private static void CMindFlayerShieldEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMindFlayerShieldEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns an empty array rather than null for the argument-free call.
		object[] result = new object[0];
				return result;
	}
	
	private static void CMindFlayerShieldEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerShieldEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Shield RPCBecameInvinsible has no arguments, so nothing is written.
	/// </summary>
	private static void CMindFlayerShieldEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMindFlayerShieldEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMindFlayerShieldEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMindFlayerShieldEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// CMineEffectEngine uses the same Color-then-float layout: a Vector4 conversion of the colour,
	/// then one float. Both must be boxed as Color and float.
	/// </summary>
	private static void CMineEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the colour before the float, matching the Mine writer's order, and returns a
	/// two-element array.
	/// </summary>
	private static object[] CMineEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[2];
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		result[1] = p_bs.ReadSingle();
		return result;
	}
	
	private static void CMineEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMineEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Mine RPCVanishMesh sends a single boxed bool.
	/// </summary>
	private static void CMineEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMineEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMineEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMineEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Mine RPCReapearMesh sends a single boxed bool; its bits are the same as the vanish call's.
	/// </summary>
	private static void CMineEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMineEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMineEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMineEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Mine RPCBecameVisible has no arguments and writes no bits.
	/// </summary>
	private static void CMineEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMineEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMineEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMineEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Mine RPCBecameInvinsible has no arguments and writes no bits.
	/// </summary>
	private static void CMineEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMineEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMineEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMineEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// CMiniBeholderEffectEngine names its visibility calls RPCEnemyBecameVisible and
	/// RPCEnemyBecameInvinsible. Neither carries arguments, so both write nothing.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty array lets the receiver make the call with zero parameters.
		object[] result = new object[0];
				return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Has no arguments and writes no bits, the same as RPCEnemyBecameVisible.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// CMiniBeholderEffectEngine's RPCFlyWeapon carries no arguments, the same as
	/// CMindFlayerEffectEngine's.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[0];
				return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// One bool, with the same layout as CMindFlayerEffectEngine's ToggleHUD but kept in a separate
	/// method.
	/// </summary>
	private static void CMiniBeholderEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMiniBeholderEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// DMHatToggle writes one unboxed bool for this engine.
	/// </summary>
	private static void CMiniBeholderEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMiniBeholderEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// The GameObject goes to CStaticSerializer with p_stack, not p_bs, so nothing for this
	/// argument is written to the bit stream.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		// The object is taken from the same stack the writer used, and p_bs is left untouched.
		result[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// ToggleDMProjector writes one unboxed bool for this engine.
	/// </summary>
	private static void CMiniBeholderEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMiniBeholderEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// Writes the colour as a Vector4 and then one float, in that order. The reader must use the
	/// same order.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[2];
		// Converts the read Vector4 back to Color so the receiver's parameter type matches what
		// was sent.
		result[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float is read last because it was written after the colour.
		result[1] = p_bs.ReadSingle();
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCVanishMesh for this engine sends one boxed bool.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] result = new object[1];
		result[0] = p_bs.ReadBool();
		return result;
	}
	
	private static void CMiniBeholderEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CMiniBeholderEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object result = null;
				return result;
	}
	
	/// <summary>
	/// RPCReapearMesh for this engine sends one boxed bool with the same bits as RPCVanishMesh.
	/// </summary>
	private static void CMiniBeholderEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CMiniBeholderEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Allocates room for exactly one argument, matching the single bool the writer emits.
		object[] result = new object[1];
		// Reads the bool and boxes it into the array, so a sent false arrives as result = { false
		// }.
		result[0] = p_bs.ReadBool();
		return result;
	}
}

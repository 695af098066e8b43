/*
 * Converts the arguments of animation and banner-effect RPCs to and from a CCriticalBitStream,
 * with one static method per RPC and direction. Each serializer unboxes an object[] by fixed index
 * and writes the values in order. The matching deserializer reads them back in that same order
 * into a new object[] of the same length. The return pair of every RPC shown writes nothing and
 * yields null, so no return value travels on the wire. The NetworkViewID stack is passed to every
 * method, but none of these methods touches it.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public static partial class CRPCSerializer
{

	#region Serializer

	/// <summary>
	/// Reads a four-value payload: a string, an Int32 turned back into a PlayMode, and two floats.
	/// Reads must follow exactly the order and types the writer used. Reading the Int32 before the
	/// string, for instance, would take string bits as the number and shift every later field.
	/// </summary>
	private static object[] CTrollAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The array length of 4 equals the number of values read; each slot holds a boxed value in
		// wire order.
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		// The cast re-boxes the value as PlayMode, so the receiver sees the enum type rather than
		// a plain int. The stream itself carries only the 32-bit integer.
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	/// <summary>
	/// Empty because PlayRpc has no return value. p_obj is ignored and no bits are written.
	/// </summary>
	private static void CTrollAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	/// <summary>
	/// Consumes no bits from the stream, so whatever follows stays in place for the next reader,
	/// and it always hands back null as the return value.
	/// </summary>
	private static object CTrollAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes two values: the string at index 0, then the float at index 1. The array must hold at
	/// least two entries, or indexing throws IndexOutOfRangeException.
	/// </summary>
	private static void CValkyrieAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		// Unboxing needs a boxed float exactly; a boxed double or int at index 1 throws
		// InvalidCastException instead of being converted.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Mirrors the StopRPC serializer above: the string first, then one float, placed in a fresh
	/// two-slot array.
	/// </summary>
	private static object[] CValkyrieAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	/// <summary>
	/// No return value is sent for StopRPC, so this writes nothing.
	/// </summary>
	private static void CValkyrieAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	/// <summary>
	/// Returns null without reading, which keeps the stream position where the argument reads left
	/// it.
	/// </summary>
	private static object CValkyrieAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes the PlayRpc payload as string, Int32, float, float. Index 1 crosses the wire only as
	/// its numeric value. For example, a mode stored as 2 is written as the integer 2 and rebuilt
	/// by the deserializer below as (PlayMode)2.
	/// </summary>
	private static void CValkyrieAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		// Index 3 is the last value written; any field added later must be appended in the same
		// position on the read side as well.
		p_bs.WriteSingle((float)p_obj[3]);
	}
	
	/// <summary>
	/// Uses the same four-field layout as the Troll reader. The two stay consistent only because
	/// their code matches, so changing one layout leaves the other untouched.
	/// </summary>
	private static object[] CValkyrieAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		// The Int32 read here must be the one written second by the serializer above, after the
		// string.
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CValkyrieAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CValkyrieAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Warrior StopRPC uses the same string-then-float layout as the Valkyrie one, written by a
	/// separate method of its own.
	/// </summary>
	private static void CWarriorAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CWarriorAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Two slots, matching the two values the Warrior StopRPC serializer writes.
		object[] l_obj = new object[2];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CWarriorAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CWarriorAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes string, Int32, float, float. Every cast unboxes, so each slot must already hold
	/// exactly that type.
	/// </summary>
	private static void CWarriorAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
	}
	
	private static object[] CWarriorAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads back the four Warrior PlayRpc fields in write order.
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CWarriorAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CWarriorAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes the string and then the float. A missing or wrongly typed slot fails here before
	/// anything of the float is written, though the string may already be in the stream.
	/// </summary>
	private static void CWebAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CWebAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The reader assumes the stream is positioned at the start of this RPC's payload, with the
		// string first.
		object[] l_obj = new object[2];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CWebAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CWebAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Uses the same PlayRpc layout as the other animation engines: string, Int32, float, float.
	/// </summary>
	private static void CWebAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
	}
	
	private static object[] CWebAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Four slots, filled in the same order the Web serializer wrote them.
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CWebAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CWebAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Yeti StopRPC payload: the string at index 0 and the float at index 1, written in that order.
	/// </summary>
	private static void CYetiAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CYetiAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns a new array on each call, so callers may keep or change it without affecting
		// other calls.
		object[] l_obj = new object[2];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CYetiAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CYetiAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Yeti PlayRpc payload. The order string, Int32, float, float has to match the reader just
	/// below.
	/// </summary>
	private static void CYetiAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
	}
	
	private static object[] CYetiAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		// Rebuilds the enum from the raw Int32. The value is cast without a range check, so a
		// number with no named PlayMode member still comes back as a PlayMode.
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CYetiAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CYetiAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Yettin StopRPC uses the same two-field layout as Yeti's; the names differ but the wire
	/// format is identical.
	/// </summary>
	private static void CYettinAnimationEngine_StopRPC_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CYettinAnimationEngine_StopRPC_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Two slots: the string first, then the float.
		object[] l_obj = new object[2];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CYettinAnimationEngine_StopRPC_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CYettinAnimationEngine_StopRPC_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes Yettin's PlayRpc fields in the shared order: string, Int32, float, float.
	/// </summary>
	private static void CYettinAnimationEngine_PlayRpc_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
	}
	
	private static object[] CYettinAnimationEngine_PlayRpc_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Four slots, one per field read in order.
		object[] l_obj = new object[4];
		l_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		l_obj[1] = (PlayMode)p_bs.ReadInt32();
		l_obj[2] = p_bs.ReadSingle();
		l_obj[3] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CYettinAnimationEngine_PlayRpc_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CYettinAnimationEngine_PlayRpc_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// The Color goes through two conversions. It is unboxed as Color, then passed through Unity's
	/// implicit conversion to Vector4, which maps r, g, b, a to x, y, z, w. For example, Color(1,
	/// 0.5, 0, 1) is written as Vector4(1, 0.5, 0, 1), followed by the float at index 1.
	/// </summary>
	private static void CBannerEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The inner cast must be (Color) because the slot holds a boxed Color. Unboxing straight
		// to Vector4 would throw InvalidCastException, since unboxing never applies user-defined
		// conversions.
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CBannerEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		// Converts the read Vector4 back with Unity's implicit Vector4-to-Color conversion, so x,
		// y, z, w become r, g, b, a. The slot then holds a boxed Color, the same type the
		// serializer expects.
		l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CBannerEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// The VanishMesh payload is one bool at index 0. On the receiving side, ReadBool must be the
	/// very next read so it lines up with this write.
	/// </summary>
	private static void CBannerEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// One slot for the single bool.
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// ReapearMesh has the same one-bool layout as VanishMesh. Nothing in the stream tells the two
	/// apart; only the method pair that is called does.
	/// </summary>
	private static void CBannerEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// BecameVisible carries no arguments, so nothing is written and p_obj is never read. Even a
	/// null array passes through without error.
	/// </summary>
	private static void CBannerEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object[] CBannerEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns an empty, non-null array, so code that reads Length or loops over the arguments
		// needs no null check.
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Has the same empty payload as BecameVisible: no bits are written for this RPC.
	/// </summary>
	private static void CBannerEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object[] CBannerEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Zero-length array, matching the zero values written.
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Uses the same Color-as-Vector4-plus-float layout as CBannerEffectEngine's background color;
	/// each engine has its own copy of the method.
	/// </summary>
	private static void CBannerEnergyEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CBannerEnergyEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		// Brings back a boxed Color from the four floats, then reads the trailing float.
		l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEnergyEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// One bool is written for the Energy banner's VanishMesh.
	/// </summary>
	private static void CBannerEnergyEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerEnergyEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEnergyEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// One bool, the same as the Energy banner's VanishMesh payload.
	/// </summary>
	private static void CBannerEnergyEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerEnergyEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEnergyEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// No arguments, so there is nothing to write.
	/// </summary>
	private static void CBannerEnergyEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object[] CBannerEnergyEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEnergyEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	/// <summary>
	/// Yields an empty argument array without touching the stream.
	/// </summary>
	private static object[] CBannerEnergyEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerEnergyEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerEnergyEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// The Heal banner's background color is written as four Color components, then one float.
	/// </summary>
	private static void CBannerHealEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CBannerHealEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		// Rebuilds the Color from the Vector4, then reads the float that follows it.
		l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CBannerHealEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerHealEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes the single bool argument for VanishMesh.
	/// </summary>
	private static void CBannerHealEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerHealEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerHealEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerHealEffectEngine_RPCVanishMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes the single bool argument for ReapearMesh.
	/// </summary>
	private static void CBannerHealEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerHealEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	private static void CBannerHealEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerHealEffectEngine_RPCReapearMesh_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// BecameVisible writes nothing, the same as the other banner engines.
	/// </summary>
	private static void CBannerHealEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object[] CBannerHealEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerHealEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerHealEffectEngine_RPCBecameVisible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// BecameInvinsible writes nothing.
	/// </summary>
	private static void CBannerHealEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object[] CBannerHealEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[0];
		return l_obj;
	}
	
	private static void CBannerHealEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerHealEffectEngine_RPCBecameInvinsible_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// The Rage banner uses the same color-then-float layout as the other banner engines; a
	/// mismatch with its reader below would misalign every later field.
	/// </summary>
	private static void CBannerRageEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CBannerRageEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] l_obj = new object[2];
		// The Vector4 read must come first, since the float was written after it.
		l_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		l_obj[1] = p_bs.ReadSingle();
		return l_obj;
	}
	
	private static void CBannerRageEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}
	
	private static object CBannerRageEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object l_obj = null;
		return l_obj;
	}
	
	/// <summary>
	/// Writes the one bool that the Rage VanishMesh reader below expects.
	/// </summary>
	private static void CBannerRageEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CBannerRageEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// One slot, filled by the single ReadBool.
		object[] l_obj = new object[1];
		l_obj[0] = p_bs.ReadBool();
		return l_obj;
	}
	
	/// <summary>
	/// Empty, because VanishMesh has no return value to serialize.
	/// </summary>
	private static void CBannerRageEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{}

	#endregion
}

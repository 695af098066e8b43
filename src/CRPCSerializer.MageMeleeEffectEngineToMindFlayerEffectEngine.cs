/*
 * Converts the arguments of remote calls on several effect-engine types to and from a
 * CCriticalBitStream, with one static method per direction per call. Each call has four members:
 * Serialization writes the entries of an object[] in order, Deserialization reads them back in
 * that same order into a new array of fixed length, and the Return pair handles a result, which
 * for every call here writes nothing and reads back null. The GameObject argument goes through the
 * NetworkViewID stack, while bools, floats and colors go into the bit stream. A writer and its
 * reader must change together, because a different order, count or type on one side shifts every
 * later read.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Reads nothing from p_bs or p_stack and yields null, so decoding this result leaves the
	/// stream position unchanged.
	/// </summary>
	private static object CMageMeleeEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Writes nothing to p_bs. The one argument is handed to SerializeGameObject along with
	/// p_stack, so this call's data ends up in the stack rather than in the bit stream.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			// This is a reference cast, so a null entry passes through as null, and any
			// non-GameObject entry throws InvalidCastException before anything is serialized.
			CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Mirrors the serializer by taking the value from p_stack, not p_bs. Reading the bit stream
	/// here would consume bytes that belong to whatever follows.
	/// </summary>
	private static object[] CMageMeleeEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The length of 1 must match the single value the serializer produced. The array is
		// returned as the decoded argument list.
		object[] p_obj = new object[1];
		
		p_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return p_obj;
	}
	/// <summary>
	/// The result carries no data, so nothing is written for it.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// One argument, a bool, written straight into the bit stream.
	/// </summary>
	private static void CMageMeleeEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			// The unbox needs a boxed bool exactly. A null entry throws NullReferenceException,
			// and a boxed int such as 1 throws InvalidCastException instead of converting.
			p_bs.WriteBool((bool)p_obj[0]);
	}
	/// <summary>
	/// Must perform exactly one ReadBool to stay aligned with the single WriteBool above.
	/// </summary>
	private static object[] CMageMeleeEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// The bool read is boxed into slot 0, so handlers receive the same type the serializer
		// unboxed.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Two arguments in a fixed order: a Color written as a Vector4, then a float. For example,
	/// Color(1,0,0,1) with 0.5f writes the vector (1,0,0,1) followed by 0.5.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				// The double cast first unboxes a Color, then applies Unity's implicit
				// Color-to-Vector4 conversion, which maps r,g,b,a to x,y,z,w. Unboxing straight to
				// Vector4 would throw, because the boxed value is a Color.
				CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	
				// Must come after the color. The unbox needs a boxed float, so passing 0.5 as a
				// double or 1 as an int throws InvalidCastException.
				p_bs.WriteSingle((float)p_obj[1]);
	}
	/// <summary>
	/// Reads the color first and the float second, matching the writer. Tracing the example, slot 0
	/// gets Color(1,0,0,1) and slot 1 gets 0.5f.
	/// </summary>
	private static object[] CMageMeleeEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Two slots, one for each value the serializer wrote.
		object[] p_obj = new object[2];
		
		// Converts the Vector4 back to a Color through Unity's implicit conversion. That restores
		// the type the serializer unboxes, so re-sending the decoded array works unchanged.
		p_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
	
		// Reading this before the color would take bits that belong to the color and misplace
		// every field after it.
		p_obj[1] = p_bs.ReadSingle();
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Same layout as ToggleDMProjector, a single bool.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMageMeleeEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// The bytes are identical to RPCVanishMesh, so the data alone does not say which of the two
	/// calls it belongs to.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMageMeleeEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// One read for the one bool written above. Adding a second argument means adding a
		// matching write and growing the array length.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No arguments, so nothing goes to p_bs or p_stack.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMageMeleeEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Returns a zero-length array rather than null, so code that counts or iterates the
		// arguments gets an empty list.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageMeleeEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Also carries no arguments. Its empty payload matches RPCBecameVisible, just as the
	/// VanishMesh and ReapearMesh payloads match each other.
	/// </summary>
	private static void CMageMeleeEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMageMeleeEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMageMeleeEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Yields null for the result and leaves the stream untouched, like every Return reader here.
	/// </summary>
	private static object CMageMeleeEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Same color-then-float layout as the CMageMeleeEffectEngine version. These methods are
	/// separate, so editing one type's layout needs the matching reader change on that same type
	/// only.
	/// </summary>
	private static void CMageUnityEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	
				p_bs.WriteSingle((float)p_obj[1]);
	}
	/// <summary>
	/// Decodes in the writer's order. Color(0,0,1,0.5) with 2f comes back as Color(0,0,1,0.5) in
	/// slot 0 and 2f in slot 1.
	/// </summary>
	private static object[] CMageUnityEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[2];
		
		p_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
	
		// The float is read last because it was written last.
		p_obj[1] = p_bs.ReadSingle();
		return p_obj;
	}
	private static void CMageUnityEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageUnityEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// A single bool, unboxed, so the entry must be a boxed bool and must not be null.
	/// </summary>
	private static void CMageUnityEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMageUnityEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// Slot 0 receives the decoded bool.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMageUnityEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageUnityEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Uses the same one-bool layout as RPCVanishMesh on this type.
	/// </summary>
	private static void CMageUnityEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMageUnityEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// Exactly one read keeps the position aligned with the single write.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMageUnityEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageUnityEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No argument data for this call.
	/// </summary>
	private static void CMageUnityEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMageUnityEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty array, not null.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMageUnityEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMageUnityEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No arguments, so the serializer body is empty.
	/// </summary>
	private static void CMageUnityEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMageUnityEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A zero-length array keeps callers' argument counts consistent with the empty payload.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMageUnityEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// No result data is read.
	/// </summary>
	private static object CMageUnityEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Uses the same five call layouts as the Mage types. The color goes out as a Vector4 and the
	/// float follows.
	/// </summary>
	private static void CManaMimicChestEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	
				p_bs.WriteSingle((float)p_obj[1]);
	}
	/// <summary>
	/// The two reads mirror the two writes above. If a third argument were added, the array length
	/// and both methods would need to change together.
	/// </summary>
	private static object[] CManaMimicChestEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[2];
		
		// Restores a Color from the decoded Vector4, so slot 0 holds the type the serializer
		// expects.
		p_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
	
		// A non-float value for the second argument would already have thrown while writing, so
		// this read always follows a color.
		p_obj[1] = p_bs.ReadSingle();
		return p_obj;
	}
	private static void CManaMimicChestEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CManaMimicChestEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// One bool, same layout as the other VanishMesh serializers.
	/// </summary>
	private static void CManaMimicChestEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CManaMimicChestEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// Boxes the bool into slot 0.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CManaMimicChestEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CManaMimicChestEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// The layout matches RPCVanishMesh on this type, a single bool.
	/// </summary>
	private static void CManaMimicChestEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CManaMimicChestEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// One read, matching the single write.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CManaMimicChestEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CManaMimicChestEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No arguments to encode.
	/// </summary>
	private static void CManaMimicChestEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CManaMimicChestEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty argument list.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CManaMimicChestEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CManaMimicChestEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Writes nothing, matching the empty reader below.
	/// </summary>
	private static void CManaMimicChestEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CManaMimicChestEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Zero length, because the serializer wrote nothing.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CManaMimicChestEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// The result has no data, so null is returned.
	/// </summary>
	private static object CManaMimicChestEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Color then float again. Writing them in the other order here without changing the reader
	/// would decode garbage.
	/// </summary>
	private static void CMilkAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	
				p_bs.WriteSingle((float)p_obj[1]);
	}
	/// <summary>
	/// Allocates two slots and fills them in the writer's order.
	/// </summary>
	private static object[] CMilkAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[2];
		
		// Vector4 to Color conversion, so (0.2,0.4,0.6,1) becomes Color(0.2,0.4,0.6,1).
		p_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
	
		p_obj[1] = p_bs.ReadSingle();
		return p_obj;
	}
	private static void CMilkAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMilkAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// A single bool, unboxed from slot 0.
	/// </summary>
	private static void CMilkAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMilkAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// One ReadBool for the one WriteBool.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMilkAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMilkAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// The same single-bool layout as RPCVanishMesh.
	/// </summary>
	private static void CMilkAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMilkAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// The bool lands in slot 0.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMilkAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMilkAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No argument data.
	/// </summary>
	private static void CMilkAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMilkAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty array, not null.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMilkAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMilkAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Nothing is written for this argument-less call.
	/// </summary>
	private static void CMilkAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMilkAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A zero-length array matches the empty payload.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMilkAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null result, no reads.
	/// </summary>
	private static object CMilkAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// The same two-field layout. The float is unboxed after the color, so a bad second entry
	/// throws only after the color has already been written.
	/// </summary>
	private static void CMindFlayerConfusionAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
				CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0], p_bs);
	
				p_bs.WriteSingle((float)p_obj[1]);
	}
	/// <summary>
	/// Two reads in writer order, color first.
	/// </summary>
	private static object[] CMindFlayerConfusionAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[2];
		
		// Converts back to Color so handlers receive a Color rather than a Vector4.
		p_obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
	
		// The final read for this call. Nothing else belongs to it.
		p_obj[1] = p_bs.ReadSingle();
		return p_obj;
	}
	private static void CMindFlayerConfusionAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMindFlayerConfusionAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// One bool.
	/// </summary>
	private static void CMindFlayerConfusionAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMindFlayerConfusionAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// Exactly one read.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMindFlayerConfusionAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMindFlayerConfusionAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Identical bytes to RPCVanishMesh on this type.
	/// </summary>
	private static void CMindFlayerConfusionAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
			p_bs.WriteBool((bool)p_obj[0]);
	}
	private static object[] CMindFlayerConfusionAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] p_obj = new object[1];
		
		// Slot 0 gets the bool.
		p_obj[0] = p_bs.ReadBool();
		return p_obj;
	}
	private static void CMindFlayerConfusionAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMindFlayerConfusionAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No arguments.
	/// </summary>
	private static void CMindFlayerConfusionAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMindFlayerConfusionAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty array.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMindFlayerConfusionAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMindFlayerConfusionAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CMindFlayerConfusionAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMindFlayerConfusionAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A zero-length array.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMindFlayerConfusionAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// Null, with nothing read.
	/// </summary>
	private static object CMindFlayerConfusionAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// No arguments, so neither p_bs nor p_stack is touched.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMindFlayerEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty array rather than null, consistent with the other argument-less calls.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMindFlayerEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object CMindFlayerEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}

	/// <summary>
	/// Also argument-less, mirroring RPCEnemyBecameVisible.
	/// </summary>
	private static void CMindFlayerEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	private static object[] CMindFlayerEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// An empty argument list.
		object[] p_obj = new object[0];
		return p_obj;
	}
	private static void CMindFlayerEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	/// <summary>
	/// The result carries no data, so null is returned and the stream is left as it was.
	/// </summary>
	private static object CMindFlayerEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object ret_var = null;
		return ret_var;
	}
}

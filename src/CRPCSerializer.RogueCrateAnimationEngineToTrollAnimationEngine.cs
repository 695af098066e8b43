/*
 * Converts the arguments of each animation engine's StopRPC and PlayRpc remote calls to and from a
 * CCriticalBitStream, with one static method per direction in the partial CRPCSerializer class.
 * Each call has four methods. Argument serialization writes the boxed object[] elements in a fixed
 * order, and argument deserialization reads them back in that same order into a new object[]. The
 * return pair writes nothing and yields null. StopRPC carries a string then a Single, and PlayRpc
 * carries a string, an Int32 that is read back as a PlayMode, and two Singles. Writer and reader
 * share nothing but the stream position, so their field order and types must stay identical or
 * every later field is misread.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Return half of the crate engine's StopRPC. The matching return serializer puts no bytes on
	/// the stream, so this reads nothing and hands back null. Giving the call a return value means
	/// changing both methods together.
	/// </summary>
	private static object CRogueCrateAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Writes the crate engine's PlayRpc arguments in wire order: name string, integer mode, then
	/// two floats. The array needs at least four elements. A shorter one throws
	/// IndexOutOfRangeException, and any fields before the missing index are already on the stream
	/// by then.
	/// </summary>
	private static void CRogueCrateAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// A direct cast to String accepts null or any string. Any other element type throws
		// InvalidCastException.
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		// Unboxing to Int32 works for a boxed int or a boxed enum whose underlying type is int,
		// such as a PlayMode value. A boxed long or short throws InvalidCastException, and null
		// throws NullReferenceException.
		p_bs.WriteInt32((Int32)p_obj[1]);
		// (Single) is an unbox, not a numeric conversion, so the element must be a boxed float.
		// Passing 1.0 (a double) or 1 (an int) throws InvalidCastException, so callers must supply
		// 1f.
		p_bs.WriteSingle((Single)p_obj[2]);
		// The second float follows the first with nothing between them, so only their order tells
		// the reader which is which.
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Mirror of the writer above: reads the same four fields in the same order and returns them
	/// boxed in a new four-element array. Example: a stream written from {"Run", 0, 0.25f, 1f}
	/// comes back as {"Run", (PlayMode)0, 0.25f, 1f}.
	/// </summary>
	private static object[] CRogueCrateAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		// The cast gives the PlayMode value with that number without checking that a member is
		// defined for it. A received 7 becomes (PlayMode)7 even if no member has that value. The
		// element is boxed as PlayMode, not as Int32.
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		// The first float read is the one written from index 2, and the next one is the one
		// written from index 3.
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	/// <summary>
	/// Writes nothing, because PlayRpc has no return payload on the wire. The return deserializer
	/// below depends on this and reads nothing.
	/// </summary>
	private static void CRogueCrateAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Yields null on every call since no return bytes exist. Keep it in step with the empty return
	/// serializer above.
	/// </summary>
	private static object CRogueCrateAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Daggers engine StopRPC arguments: a string then one Single. Only indexes 0 and 1 are
	/// touched, so an array longer than two serializes without error and its extra elements are
	/// dropped.
	/// </summary>
	private static void CRogueDaggersAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		// The same unbox rule applies here: a boxed double or int at index 1 throws
		// InvalidCastException.
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the two StopRPC fields back. The array length 2 matches the number of fields written,
	/// so a field added to the writer also needs a slot and a read here.
	/// </summary>
	private static object[] CRogueDaggersAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		// The string is read first because the writer put it first. Reading the float first would
		// take part of the string's encoding as the float.
		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	/// <summary>
	/// Leaves the stream untouched. Whatever value is passed in is not written.
	/// </summary>
	private static void CRogueDaggersAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null without reading, matching the empty return serializer above.
	/// </summary>
	private static object CRogueDaggersAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Daggers PlayRpc uses the same calls in the same order as the crate engine's writer, so
	/// identical arguments produce an identical stream through either method.
	/// </summary>
	private static void CRogueDaggersAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Returns {string, PlayMode, float, float}. Element 1 is the only one whose boxed type differs
	/// from what the writer unboxed.
	/// </summary>
	private static object[] CRogueDaggersAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	/// <summary>
	/// No return bytes are written for daggers PlayRpc.
	/// </summary>
	private static void CRogueDaggersAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Reads nothing and yields null, in step with the return serializer above.
	/// </summary>
	private static object CRogueDaggersAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Matchlock StopRPC writer: string then Single, in the same two-field layout used by every
	/// StopRPC serializer in this class.
	/// </summary>
	private static void CRogueMatchlockAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Returns a new two-element array {string, float} built from the two fields the matchlock
	/// StopRPC writer put on the stream.
	/// </summary>
	private static object[] CRogueMatchlockAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CRogueMatchlockAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// No return data is read. The result is always null.
	/// </summary>
	private static object CRogueMatchlockAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Matchlock PlayRpc writer. Index 1 may hold a boxed int or a boxed PlayMode, since both unbox
	/// to Int32 here.
	/// </summary>
	private static void CRogueMatchlockAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Builds a fresh four-element array on each call, so one call's result is never shared with a
	/// later read.
	/// </summary>
	private static object[] CRogueMatchlockAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		// The mode becomes a PlayMode again here, reversing the integer form the writer used.
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CRogueMatchlockAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CRogueMatchlockAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Sheep StopRPC, two fields with the string first. Example: {"Idle", 0.5f} writes the string's
	/// encoding, then the float 0.5.
	/// </summary>
	private static void CSheepAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// The float is read only after the string's encoding has been fully consumed from the stream.
	/// </summary>
	private static object[] CSheepAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSheepAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Sheep StopRPC has no return payload, so the result is null.
	/// </summary>
	private static object CSheepAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Sheep PlayRpc: indexes 0 to 3 must hold, in order, a string, an int or int-based enum, a
	/// float and a float.
	/// </summary>
	private static void CSheepAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Inverse of the sheep PlayRpc writer. The four reads consume exactly what its four writes
	/// produced.
	/// </summary>
	private static object[] CSheepAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSheepAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// The result is null because the return serializer above wrote nothing.
	/// </summary>
	private static object CSheepAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Sheep turret StopRPC writer. The string comes first, so a receiver's reads start with
	/// DeserializeString.
	/// </summary>
	private static void CSheepTurretAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Two-element result. Changing either the read count or the order here without changing the
	/// writer would shift every following field.
	/// </summary>
	private static object[] CSheepTurretAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSheepTurretAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSheepTurretAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Sheep turret PlayRpc writer. A boxed double at index 2 or 3 fails the Single unbox before
	/// anything after it is written.
	/// </summary>
	private static void CSheepTurretAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Four reads in writer order. Element 1 comes back as PlayMode, and elements 2 and 3 as float.
	/// </summary>
	private static object[] CSheepTurretAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSheepTurretAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSheepTurretAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Skeleton archer StopRPC: string plus one Single. No NetworkViewID is written, so nothing is
	/// pushed to p_stack.
	/// </summary>
	private static void CSkeletonArcherAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Returns {string, float} read in writer order.
	/// </summary>
	private static object[] CSkeletonArcherAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSkeletonArcherAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSkeletonArcherAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Skeleton archer PlayRpc writer: the string, the Int32 mode, then the two Singles, from
	/// indexes 0 to 3.
	/// </summary>
	private static void CSkeletonArcherAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Example: {"Shoot", (PlayMode)1, 0f, 2f} sent through the writer comes back with the same
	/// four values and the mode typed as PlayMode.
	/// </summary>
	private static object[] CSkeletonArcherAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSkeletonArcherAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSkeletonArcherAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spawner StopRPC arguments: one string, one Single.
	/// </summary>
	private static void CSpawnerAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the spawner StopRPC fields back into a new array of two.
	/// </summary>
	private static object[] CSpawnerAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpawnerAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpawnerAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spawner PlayRpc writer, following the same layout as every PlayRpc writer in this class.
	/// </summary>
	private static void CSpawnerAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// The integer read at index 1 is converted to PlayMode without a range check.
	/// </summary>
	private static object[] CSpawnerAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpawnerAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpawnerAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spectre StopRPC writer. Index 0 may be null as far as this cast goes, and index 1 must be a
	/// boxed float.
	/// </summary>
	private static void CSpectreAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Two reads, string then float, matching the spectre StopRPC writer.
	/// </summary>
	private static object[] CSpectreAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpectreAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpectreAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spectre PlayRpc writer. The fields go out strictly in index order 0, 1, 2, 3.
	/// </summary>
	private static void CSpectreAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Inverse of the spectre PlayRpc writer, producing a fresh four-element array.
	/// </summary>
	private static object[] CSpectreAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpectreAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpectreAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spider StopRPC writer: a string followed by a Single.
	/// </summary>
	private static void CSpiderAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the spider StopRPC string, then its float.
	/// </summary>
	private static object[] CSpiderAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpiderAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpiderAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Spider PlayRpc writer. The mode is unboxed as Int32, so both an int and a PlayMode are
	/// accepted at index 1.
	/// </summary>
	private static void CSpiderAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Returns the spider PlayRpc fields with the mode converted back to PlayMode.
	/// </summary>
	private static object[] CSpiderAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CSpiderAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CSpiderAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Stalker StopRPC writer, two fields.
	/// </summary>
	private static void CStalkerAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Two-element result in writer order.
	/// </summary>
	private static object[] CStalkerAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CStalkerAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CStalkerAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Stalker PlayRpc writer: string, Int32, Single, Single.
	/// </summary>
	private static void CStalkerAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Four reads in the same order. A received mode number with no PlayMode member still comes
	/// through as a PlayMode value.
	/// </summary>
	private static object[] CStalkerAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CStalkerAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CStalkerAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Tank StopRPC writer: a string, then one Single.
	/// </summary>
	private static void CTankAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the tank StopRPC fields back in the same order.
	/// </summary>
	private static object[] CTankAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CTankAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTankAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Tank PlayRpc writer. Any index from 0 to 3 holding the wrong boxed type stops serialization
	/// at that field.
	/// </summary>
	private static void CTankAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Reader for the tank PlayRpc stream, yielding {string, PlayMode, float, float}.
	/// </summary>
	private static object[] CTankAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CTankAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CTankAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Thug StopRPC writer, string first.
	/// </summary>
	private static void CThugAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Reads the thug StopRPC fields into a fresh two-element array.
	/// </summary>
	private static object[] CThugAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CThugAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CThugAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Thug PlayRpc writer, using the four-field PlayRpc layout.
	/// </summary>
	private static void CThugAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}

	/// <summary>
	/// Reader matching the thug writer, with index 1 typed as PlayMode.
	/// </summary>
	private static object[] CThugAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[4];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = (PlayMode)p_bs.ReadInt32();
		tDeserialized[2] = p_bs.ReadSingle();
		tDeserialized[3] = p_bs.ReadSingle();

		return tDeserialized;
	}

	private static void CThugAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	private static object CThugAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Troll StopRPC writer: string then Single.
	/// </summary>
	private static void CTrollAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteSingle((Single)p_obj[1]);
	}

	/// <summary>
	/// Returns {string, float} for the troll StopRPC.
	/// </summary>
	private static object[] CTrollAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] tDeserialized = new object[2];

		tDeserialized[0] = CStaticSerializer.DeserializeString(p_bs);
		tDeserialized[1] = p_bs.ReadSingle();

		return tDeserialized;
	}

	/// <summary>
	/// Writes no return bytes for troll StopRPC.
	/// </summary>
	private static void CTrollAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

	/// <summary>
	/// Returns null, matching the empty return serializer above.
	/// </summary>
	private static object CTrollAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object tReturn = null;

		return tReturn;
	}

	/// <summary>
	/// Troll PlayRpc writer. A reader for this stream has to consume a string, an Int32 and two
	/// Singles in this order.
	/// </summary>
	private static void CTrollAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((String)p_obj[0], p_bs);
		p_bs.WriteInt32((Int32)p_obj[1]);
		p_bs.WriteSingle((Single)p_obj[2]);
		p_bs.WriteSingle((Single)p_obj[3]);
	}
}

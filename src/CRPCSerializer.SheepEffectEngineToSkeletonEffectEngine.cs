/*
 * Converts the arguments of effect-engine RPCs to and from a CCriticalBitStream, with one static
 * method per RPC and direction, all added to the partial CRPCSerializer class. Each _Serialization
 * method casts the boxed entries of p_obj to their expected types and writes them to p_bs in index
 * order. The matching _Deserialization method reads the same values back in that same order into a
 * new object[] whose length equals the argument count. A GameObject argument travels through the
 * p_stack of NetworkViewID values instead of the bit stream. None of these RPCs carries a result:
 * every ReturnSerialization here writes nothing, and every ReturnDeserialization here yields null.
 */
using System.Collections.Generic;
using UnityEngine;




public static partial class CRPCSerializer
{

	/// <summary>
	/// Yields null and reads nothing from p_bs, so the stream position stays exactly where the
	/// caller left it.
	/// </summary>
	private static object CSheepEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Writes one bool from p_obj[0]. The unboxing cast throws InvalidCastException if that slot
	/// holds anything other than a boxed bool, and indexing throws IndexOutOfRangeException if
	/// p_obj is empty.
	/// </summary>
	private static void CSheepEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Mirrors the writer above: a single ReadBool fills a one-element array, so the receiver gets
	/// the same argument count and slot position the sender used.
	/// </summary>
	private static object[] CSheepEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	/// <summary>
	/// Empty because this RPC has no return value, so nothing is added to the stream after the
	/// arguments.
	/// </summary>
	private static void CSheepEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// This RPC takes no arguments, so nothing is written. Because p_obj is never read, an empty
	/// array or even null is accepted here.
	/// </summary>
	private static void CSheepEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a zero-length array rather than null, which matches the zero-argument writer so both
	/// sides agree on a count of zero.
	/// </summary>
	private static object[] CSheepEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Paired with the empty writer above, so it reads nothing and returns null.
	/// </summary>
	private static object CSheepEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Same no-argument layout as the BecameVisible pair above: the writer, reader and both return
	/// methods move no data at all.
	/// </summary>
	private static void CSheepEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero-length result, for the same reason as the BecameVisible reader.
	/// </summary>
	private static object[] CSheepEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	
	/// <summary>
	/// Writes two arguments in a fixed order: first the color in p_obj[0] through
	/// CStaticSerializer.SerializeVector4, then the float in p_obj[1]. The reader below expects
	/// this exact order. Swapping these two writes without also swapping the reads would make the
	/// receiver decode color bits as the float and float bits as the color.
	/// </summary>
	private static void CSheepFireAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// The (Color) cast is an unboxing cast, so p_obj[0] must be a boxed Color. A boxed Vector4
		// with the same components would throw InvalidCastException, even though the value is then
		// handed to a vector serializer.
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		// Likewise, p_obj[1] must be a boxed float. A boxed int or double, such as 1 or 1.0, fails
		// the unboxing cast, so the caller has to pass 1f.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the color first and the float second, producing a two-element array with the same slot
	/// order the writer used.
	/// </summary>
	private static object[] CSheepFireAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[2];
		// The cast converts the deserialized vector back into a Color before it is boxed. This way
		// slot 0 holds a Color on the receiving side too, the same type the writer required.
		obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		obj[1] = p_bs.ReadSingle();
		return obj;
	}
	
	private static void CSheepFireAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// No result is sent for this RPC, so nothing is read and null comes back.
	/// </summary>
	private static object CSheepFireAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;	
	}

	/// <summary>
	/// Uses the same one-bool layout as the sheep VanishMesh and ReapearMesh handlers. If the
	/// argument list ever changes, this writer and the reader below must change together.
	/// </summary>
	private static void CSheepFireAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// One ReadBool into a one-element array, matching the single WriteBool above.
	/// </summary>
	private static object[] CSheepFireAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepFireAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepFireAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Also a single bool in p_obj[0], under the same unboxing rule: anything other than a boxed
	/// bool throws.
	/// </summary>
	private static void CSheepFireAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads back the one bool written above, into slot 0.
	/// </summary>
	private static object[] CSheepFireAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepFireAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepFireAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

	/// <summary>
	/// A no-argument RPC: nothing is written, and p_obj is ignored.
	/// </summary>
	private static void CSheepFireAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// An empty array keeps the argument count at zero on the receiving side.
	/// </summary>
	private static object[] CSheepFireAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepFireAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepFireAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Same empty layout as the fire-area BecameVisible pair.
	/// </summary>
	private static void CSheepFireAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CSheepFireAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepFireAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepFireAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

	/// <summary>
	/// Same two-value layout as the fire-area color handler: a Color through SerializeVector4, then
	/// a float. Each must be boxed as exactly that type, or the cast throws.
	/// </summary>
	private static void CSheepHealAreaEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the color and then the float, in the order written above. Reading them in the other
	/// order would misalign both values.
	/// </summary>
	private static object[] CSheepHealAreaEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[2];
		obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		obj[1] = p_bs.ReadSingle();
		return obj;
	}
	
	private static void CSheepHealAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepHealAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;		
	}
	
	/// <summary>
	/// One bool, written from slot 0.
	/// </summary>
	private static void CSheepHealAreaEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the single bool back into slot 0.
	/// </summary>
	private static object[] CSheepHealAreaEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepHealAreaEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepHealAreaEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Same one-bool layout as the VanishMesh writer above.
	/// </summary>
	private static void CSheepHealAreaEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	private static object[] CSheepHealAreaEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepHealAreaEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepHealAreaEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

	/// <summary>
	/// No arguments are sent for this RPC.
	/// </summary>
	private static void CSheepHealAreaEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CSheepHealAreaEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepHealAreaEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepHealAreaEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// No arguments here either. The reader below returns a zero-length array to match.
	/// </summary>
	private static void CSheepHealAreaEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CSheepHealAreaEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepHealAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepHealAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

	/// <summary>
	/// Writes the count as a 32-bit integer through WriteInt32. p_obj[0] must be a boxed int, so a
	/// boxed short, long or byte fails the unboxing cast. Negative values are written as given,
	/// since nothing here clamps the range.
	/// </summary>
	private static void CSheepTurretEffectEngine_SetVisibleAmmo_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
	}
	
	/// <summary>
	/// ReadInt32 covers the full int range, so any value written above comes back unchanged; for
	/// example, 12 written is 12 read.
	/// </summary>
	private static object[] CSheepTurretEffectEngine_SetVisibleAmmo_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadInt32();
		return obj;
	}
	
	/// <summary>
	/// SetVisibleAmmo has no return data, so this writes nothing.
	/// </summary>
	private static void CSheepTurretEffectEngine_SetVisibleAmmo_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_SetVisibleAmmo_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Same Color-then-float layout as the fire-area and heal-area color handlers. Both entries
	/// must be boxed as exactly Color and float.
	/// </summary>
	private static void CSheepTurretEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads in the same order as the writer: color into slot 0, float into slot 1.
	/// </summary>
	private static object[] CSheepTurretEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[2];
		obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		obj[1] = p_bs.ReadSingle();
		return obj;
	}
	
	private static void CSheepTurretEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;	
	}
	
	/// <summary>
	/// One bool from slot 0, with the same unboxing requirement as the other mesh handlers.
	/// </summary>
	private static void CSheepTurretEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// A single ReadBool into a one-element array.
	/// </summary>
	private static object[] CSheepTurretEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepTurretEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// One bool from slot 0.
	/// </summary>
	private static void CSheepTurretEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the one bool back.
	/// </summary>
	private static object[] CSheepTurretEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSheepTurretEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

	/// <summary>
	/// No arguments, so neither the stream nor p_obj is touched.
	/// </summary>
	private static void CSheepTurretEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CSheepTurretEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepTurretEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// Same empty layout as the turret BecameVisible writer.
	/// </summary>
	private static void CSheepTurretEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object[] CSheepTurretEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	private static void CSheepTurretEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSheepTurretEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}

    /// <summary>
    /// A no-argument RPC: nothing is written, and p_obj may be empty or null.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// A zero-length array keeps the argument count at zero on the receiving side.
    /// </summary>
    private static object[] CSkeletonEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[0];
        return obj;
    }

    private static void CSkeletonEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// No arguments, like EnemyBecameVisible above.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object[] CSkeletonEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[0];
        return obj;
    }

    private static void CSkeletonEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// RPCFlyWeapon carries no arguments, so nothing is written.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// Returns an empty argument array to match the empty writer above.
    /// </summary>
    private static object[] CSkeletonEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[0];
        return obj;
    }

    private static void CSkeletonEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// Writes the one bool flag from slot 0. A value boxed as any other type throws on the cast.
    /// </summary>
    private static void CSkeletonEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the flag back into a one-element array, in slot 0.
    /// </summary>
    private static object[] CSkeletonEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[1];
        obj[0] = p_bs.ReadBool();
        return obj;
    }

    private static void CSkeletonEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// Same one-bool layout as ToggleHUD.
    /// </summary>
    private static void CSkeletonEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the single bool written above.
    /// </summary>
    private static object[] CSkeletonEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[1];
        obj[0] = p_bs.ReadBool();
        return obj;
    }

    private static void CSkeletonEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// Unlike the other writers here, this one never touches p_bs. The GameObject in p_obj[0] is
    /// passed with p_stack to CStaticSerializer.SerializeGameObject, so it travels through the
    /// NetworkViewID stack instead of the bit stream. The cast is a reference cast, so null passes
    /// through unchanged, while any other type, such as a Transform, throws InvalidCastException.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
    }

    /// <summary>
    /// Takes the GameObject from p_stack through CStaticSerializer.DeserializeGameObject and reads
    /// nothing from p_bs. The bit stream therefore stays where the previous data left it, and slot
    /// 0 depends only on what the stack supplies.
    /// </summary>
    private static object[] CSkeletonEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[1];
        obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return obj;
    }

    private static void CSkeletonEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    /// <summary>
    /// No return data for this RPC, so nothing is taken from either the stream or the stack.
    /// </summary>
    private static object CSkeletonEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// One bool from slot 0, the same layout as ToggleHUD and DMHatToggle.
    /// </summary>
    private static void CSkeletonEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        p_bs.WriteBool((bool)p_obj[0]);
    }

    /// <summary>
    /// Reads the single bool back into slot 0.
    /// </summary>
    private static object[] CSkeletonEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object[] obj = new object[1];
        obj[0] = p_bs.ReadBool();
        return obj;
    }

    private static void CSkeletonEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
    }

    private static object CSkeletonEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
    {
        object obj = null;
        return obj;
    }

    /// <summary>
    /// Color then float, matching every other SetBackgroundColor handler in this class. The
    /// unboxing casts require exactly a Color and a float.
    /// </summary>
    private static void CSkeletonEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Color)p_obj[0], p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the two values in writer order, so slot 0 is the color and slot 1 is the float.
	/// </summary>
	private static object[] CSkeletonEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[2];
		// Converts the vector back to a Color, so the receiver gets the same type the writer
		// required in slot 0.
		obj[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		obj[1] = p_bs.ReadSingle();
		return obj;
	}
	
	private static void CSkeletonEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSkeletonEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;		
	}
	
	/// <summary>
	/// One bool from slot 0.
	/// </summary>
	private static void CSkeletonEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// A single ReadBool into a one-element array.
	/// </summary>
	private static object[] CSkeletonEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSkeletonEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSkeletonEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// One bool from slot 0, with the same layout as VanishMesh.
	/// </summary>
	private static void CSkeletonEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the one bool back into slot 0.
	/// </summary>
	private static object[] CSkeletonEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[1];
		obj[0] = p_bs.ReadBool();
		return obj;
	}
	
	private static void CSkeletonEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	private static object CSkeletonEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object obj = null;
		return obj;
	}
	
	/// <summary>
	/// A no-argument RPC: nothing is written, and p_obj is not read.
	/// </summary>
	private static void CSkeletonEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a zero-length array to match the empty writer above.
	/// </summary>
	private static object[] CSkeletonEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		object[] obj = new object[0];
		return obj;
	}
	
	/// <summary>
	/// Like every other return writer here, this one leaves p_bs untouched, because BecameVisible
	/// has no result to send.
	/// </summary>
	private static void CSkeletonEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
	}

}

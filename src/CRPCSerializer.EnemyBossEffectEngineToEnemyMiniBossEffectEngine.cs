/*
 * Converts the arguments of named remote calls to and from a CCriticalBitStream for three enemy
 * effect engine prefixes, using four methods per call name. Each Serialization method unboxes the
 * entries of an object[] and writes them in a fixed order, except that a GameObject goes to
 * CStaticSerializer together with the NetworkViewID stack instead of the bit stream. The matching
 * Deserialization reads the same fields in the same order into a new array whose length equals
 * that call's argument count. The Return pair of every call writes nothing and yields null. These
 * methods write no field tags or counts, so a writer and its reader must change together or the
 * two sides disagree about what the stream holds.
 */
using System.Collections.Generic;
using Uni = UnityEngine;


public static partial class CRPCSerializer
{
    /// <summary>
    /// Writes nothing for this call. p_obj, p_bs and p_stack are all left untouched, so whatever
    /// p_obj contains, even null, is ignored and the stream gains no bits.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Reads nothing from p_bs, which mirrors the empty writer above. If the writer ever gains a
	/// field, this method must read it at the same position, or the receiver will read bits meant
	/// for something else.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		// Returns a zero-length array rather than null, so the result can be handed on as an empty
		// argument list without a null check.
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	/// <summary>
	/// The return value of this call is not transmitted: p_obj is ignored and neither p_bs nor
	/// p_stack is touched.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Yields null without reading p_bs, which matches the empty return writer. A real return value
	/// would need a write in the writer above and a read here, in the same order.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCFlyWeapon on CEnemyBossEffectEngine carries no arguments. It has the same empty layout as
    /// the call above, so nothing in the stream tells the two calls apart.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Mirrors the empty writer and consumes nothing from p_bs or p_stack.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	/// <summary>
	/// Nothing is sent back for RPCFlyWeapon.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always returns null and reads nothing.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Writes one bool taken from entry 0. p_obj must have at least one element, or an
    /// IndexOutOfRangeException is thrown. That element must be a boxed bool: null causes a
    /// NullReferenceException on unboxing and any other boxed type causes an InvalidCastException.
    /// Entries after index 0 are ignored.
    /// </summary>
    private static void CEnemyBossEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	private static object[] CEnemyBossEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		// Sized 1 to match the single bool that the writer puts on the stream.
		object[] p_obj = new object[(int)1];

		// The bool from ReadBool is boxed into slot 0, so the receiver gets the same type that the
		// sender had to supply.
		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// ToggleHUD has no return payload, so nothing is written.
	/// </summary>
	private static void CEnemyBossEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null without consuming anything from p_bs.
	/// </summary>
	private static object CEnemyBossEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Same layout as ToggleHUD: one bool unboxed from entry 0, with the same exceptions for a
    /// short array, a null entry or a wrong type. Nothing written here distinguishes the two calls.
    /// </summary>
    private static void CEnemyBossEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the single bool back into a one-element array, in step with the writer above.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// DMHatToggle sends no return value.
	/// </summary>
	private static void CEnemyBossEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always null, and the stream is left where it was.
	/// </summary>
	private static object CEnemyBossEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The GameObject in entry 0 is passed to CStaticSerializer with p_stack only. p_bs is not
    /// given to that call, so this writer itself adds nothing to the bit stream. The cast accepts a
    /// GameObject or a null reference and throws InvalidCastException for any other type.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((Uni.GameObject)p_obj[(int)0],p_stack);
	}
	
	/// <summary>
	/// The argument is rebuilt only from p_stack. p_bs is not passed on, so the bit stream is not
	/// read for this call.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		// Slot 0 holds whatever DeserializeGameObject returns, typed as object.
		p_obj[(int)0] = CStaticSerializer.DeserializeGameObject(p_stack);

		return p_obj;
	}
	
	/// <summary>
	/// RPCSetProjectorVariable has no return payload.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null without touching p_stack, so any NetworkViewIDs on it remain for later use.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Writes one bool from entry 0. It has the same layout and the same unboxing rules as
    /// ToggleHUD and DMHatToggle.
    /// </summary>
    private static void CEnemyBossEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads that one bool back into slot 0.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// No return value is sent for ToggleDMProjector.
	/// </summary>
	private static void CEnemyBossEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always null.
	/// </summary>
	private static object CEnemyBossEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Two fields in this order: a colour, then a float. Entry 0 is first unboxed as Color and then
    /// converted to Vector4 through Unity's conversion, which maps r, g, b and a to x, y, z and w.
    /// Unboxing the entry straight to Vector4 would throw, because the box holds a Color. Entry 1
    /// must be a boxed float exactly: a boxed double or int throws InvalidCastException even though
    /// the value would convert implicitly.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		// For example, Color(1, 0, 0, 0.5) becomes Vector4(1, 0, 0, 0.5) and is written before the
		// float.
		CStaticSerializer.SerializeVector4((Uni.Vector4)(Uni.Color)p_obj[(int)0],p_bs);
		// The float is written after the colour. The reader depends on this order.
		p_bs.WriteSingle((float)p_obj[(int)1]);
	}
	
	/// <summary>
	/// Reads back a Color and a float into a two-element array, in the same order as the writer.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)2];

		// The Vector4 is converted back through the reverse mapping (x, y, z, w to r, g, b, a), so
		// slot 0 holds a boxed Color, not a Vector4. That keeps the slot types the same on both
		// ends.
		p_obj[(int)0] = (Uni.Color)CStaticSerializer.DeserializeVector4(p_bs);
		// Read after the colour to mirror the writer. Swapping these two lines would treat the
		// start of the colour data as the float.
		p_obj[(int)1] = p_bs.ReadSingle();

		return p_obj;
	}
	
	/// <summary>
	/// RPCSetBackgroundColor returns nothing over the wire.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null and reads no bits.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Writes one bool from entry 0. Entry 0 must be a boxed bool, and the array must not be empty.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the bool back into slot 0 of a one-element array.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// RPCVanishMesh sends no return value.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always null.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Same one-bool layout as RPCVanishMesh. The value comes from entry 0 under the same unboxing
    /// rules.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the one bool that the writer above produced.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// RPCReapearMesh has no return payload.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null and leaves p_bs unread.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCBecameVisible carries no arguments: nothing is written and p_obj is ignored.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns an empty array, because nothing was written.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	/// <summary>
	/// Nothing is sent back.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always null.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCBecameInvinsible is another argument-less call, with an empty writer and reader.
    /// </summary>
    private static void CEnemyBossEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Mirrors the empty writer with a zero-length array.
	/// </summary>
	private static object[] CEnemyBossEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	/// <summary>
	/// No return payload.
	/// </summary>
	private static void CEnemyBossEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null and reads nothing.
	/// </summary>
	private static object CEnemyBossEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The CEnemyEffectEngine methods use the same argument layouts as the CEnemyBossEffectEngine
    /// methods with the same call name above. Each is its own method, so a layout change in one set
    /// is not picked up by the other.
    /// </summary>
    private static void CEnemyEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Empty argument list: no reads and a zero-length array.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	/// <summary>
	/// No return value is written for RPCEnemyBecameVisible.
	/// </summary>
	private static void CEnemyEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Always null.
	/// </summary>
	private static object CEnemyEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// No arguments are written for RPCEnemyBecameInvinsible.
    /// </summary>
    private static void CEnemyEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero-length array, matching the empty writer.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCFlyWeapon on this engine is also argument-less.
    /// </summary>
    private static void CEnemyEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CEnemyEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Writes one bool from entry 0. A missing, null or non-bool entry throws before anything is
    /// written.
    /// </summary>
    private static void CEnemyEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the bool back into a one-element array.
	/// </summary>
	private static object[] CEnemyEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool, the same layout as ToggleHUD above.
    /// </summary>
    private static void CEnemyEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// The single ReadBool matches the single WriteBool.
	/// </summary>
	private static object[] CEnemyEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The GameObject goes through p_stack, not p_bs. The cast allows a GameObject or null.
    /// </summary>
    private static void CEnemyEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((Uni.GameObject)p_obj[(int)0],p_stack);
	}
	
	/// <summary>
	/// Rebuilds the argument from p_stack alone and never reads p_bs.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = CStaticSerializer.DeserializeGameObject(p_stack);

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool from entry 0, unboxed under the same rules as the other toggles.
    /// </summary>
    private static void CEnemyEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads back the one bool.
	/// </summary>
	private static object[] CEnemyEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The colour is converted to a Vector4 and written first, then the float, exactly as in the
    /// CEnemyBossEffectEngine version. Entry 1 must be a boxed float, not a double or an int.
    /// </summary>
    private static void CEnemyEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((Uni.Vector4)(Uni.Color)p_obj[(int)0],p_bs);
		p_bs.WriteSingle((float)p_obj[(int)1]);
	}
	
	/// <summary>
	/// Reads the colour, then the float, in write order. For example, Color(0, 1, 0, 1) and 3.5f
	/// fill slots 0 and 1 as a boxed Color and a boxed float.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)2];

		// Converts the Vector4 back to a Color so that slot 0 keeps the Color type.
		p_obj[(int)0] = (Uni.Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float is read second, as it was written second.
		p_obj[(int)1] = p_bs.ReadSingle();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool from entry 0.
    /// </summary>
    private static void CEnemyEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Mirrors the one-bool writer.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool from entry 0, the same layout as RPCVanishMesh.
    /// </summary>
    private static void CEnemyEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the one bool back.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// No arguments; p_obj is ignored.
    /// </summary>
    private static void CEnemyEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Empty array for an empty payload.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCBecameInvinsible on this engine writes nothing.
    /// </summary>
    private static void CEnemyEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero-length array, matching the empty writer.
	/// </summary>
	private static object[] CEnemyEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The CEnemyMiniBossEffectEngine methods repeat the same layouts again: argument-less calls
    /// write nothing and the toggles write one bool.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// No reads and an empty argument array.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Argument-less: nothing written.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Zero-length array.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// RPCFlyWeapon writes nothing for this engine either.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Empty array in return.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)0];

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool from entry 0. The array must have at least one element, and that element must be a
    /// boxed bool.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the bool back into slot 0.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// Same one-bool layout as ToggleHUD.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads back the single bool.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// The GameObject argument is handed to CStaticSerializer with p_stack. The bit stream is not
    /// passed, so it gains nothing from this writer.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((Uni.GameObject)p_obj[(int)0],p_stack);
	}
	
	/// <summary>
	/// Restores the GameObject from p_stack into slot 0 and leaves p_bs untouched.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = CStaticSerializer.DeserializeGameObject(p_stack);

		return p_obj;
	}
	
	private static void CEnemyMiniBossEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	private static object CEnemyMiniBossEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

    /// <summary>
    /// One bool from entry 0, with the same unboxing rules as every other toggle here.
    /// </summary>
    private static void CEnemyMiniBossEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[(int)0]);
	}
	
	/// <summary>
	/// Reads the one bool back into a one-element array.
	/// </summary>
	private static object[] CEnemyMiniBossEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object[] p_obj = new object[(int)1];

		p_obj[(int)0] = p_bs.ReadBool();

		return p_obj;
	}
	
	/// <summary>
	/// ToggleDMProjector sends no return value.
	/// </summary>
	private static void CEnemyMiniBossEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{		
	}
	
	/// <summary>
	/// Returns null without reading, as every Return reader here does.
	/// </summary>
	private static object CEnemyMiniBossEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<Uni.NetworkViewID> p_stack)
	{
		object p_obj = null;

		return p_obj;
	}

}

public static partial class CRPCSerializer {
	
	/// <summary>
	/// Rebuilds the single argument of the ice cube RPCReapearMesh call by reading one bool from
	/// p_bs into a one-slot array. The writer feeding this stream must have placed exactly one bool
	/// here for this call, or this read and every later one in the stream pick up the wrong bits.
	/// </summary>
	static object[] CIceCubeEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		// ReadBool advances the stream position by whatever one bool occupies, so the boxed bool
		// in data[0] is the only thing this call consumes.
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	/// <summary>
	/// Writes nothing, so RPCReapearMesh has no return value on the wire. The ReturnDeserialization
	/// below reads nothing either, and the two sides stay aligned on an unchanged stream position.
	/// </summary>
	static void CIceCubeEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Ignores both p_bs and p_stack and consumes no bits, so the result is null whatever the
	/// stream holds next.
	/// </summary>
	static object CIceCubeEffectEngine_RPCReapearMesh_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCBecameVisible carries no arguments, so p_obj is never indexed and may be empty or even
	/// null without error; nothing reaches p_bs or p_stack.
	/// </summary>
	static void CIceCubeEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns a new zero-length array rather than null, so a caller reading Length or looping over
	/// the decoded arguments sees no items instead of a null to guard against.
	/// </summary>
	static object[] CIceCubeEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CIceCubeEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The null here stands for the empty result and is produced without reading, which matches the
	/// empty ReturnSerialization above.
	/// </summary>
	static object CIceCubeEffectEngine_RPCBecameVisible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Same shape as RPCBecameVisible: no arguments travel in either direction, so this writer
	/// leaves p_bs untouched and the reader below yields an empty array.
	/// </summary>
	static void CIceCubeEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CIceCubeEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CIceCubeEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Reads nothing and returns null, so the stream position after a call with no return value is
	/// the same as before it.
	/// </summary>
	static object CIceCubeEffectEngine_RPCBecameInvinsible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Sends the background colour, then a float. The colour goes through Unity's implicit
	/// Color-to-Vector4 conversion, which maps r, g, b, a to x, y, z, w, so Color(1, 0.5, 0, 1) is
	/// written by SerializeVector4 as Vector4(1, 0.5, 0, 1). The inner (Color) cast is an unbox and
	/// needs p_obj[0] to hold a boxed Color exactly.
	/// </summary>
	static void CIceFrogAreaEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
		// The float must follow the colour, because the reader below takes the Vector4 first.
		// Swapping the lines would misread both values. The (float) unbox throws
		// InvalidCastException for a boxed int 2 or double 2.0, so the caller must pass 2f.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reverses the writer above in the same order: Vector4 first, converted back to Color, then
	/// the float. Each one lands at the index the writer took it from.
	/// </summary>
	static object[] CIceFrogAreaEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[2];
		// The explicit cast applies Unity's Vector4-to-Color conversion, so data[0] holds a boxed
		// Color, the same type the writer unboxed. A caller unboxing it as Color would fail if the
		// raw Vector4 were stored instead.
		data [0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		// ReadSingle is boxed as float, so a later (float) unbox of data[1] succeeds.
		data [1] = p_bs.ReadSingle();
		return data;
	}
	
	static void CIceFrogAreaEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CIceFrogAreaEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes the one bool of RPCVanishMesh. The unbox throws NullReferenceException if p_obj[0] is
	/// null, InvalidCastException if it holds anything but a bool, and IndexOutOfRangeException if
	/// p_obj is empty.
	/// </summary>
	static void CIceFrogAreaEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads back the one bool written above into a one-slot array, matching the writer's single
	/// WriteBool so no bits are left over for this call.
	/// </summary>
	static object[] CIceFrogAreaEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CIceFrogAreaEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CIceFrogAreaEffectEngine_RPCVanishMesh_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Same single-bool layout as RPCVanishMesh. The two calls differ only by name, so their
	/// readers and writers are interchangeable bit for bit.
	/// </summary>
	static void CIceFrogAreaEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Consumes exactly the one bool that the writer above produced.
	/// </summary>
	static object[] CIceFrogAreaEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CIceFrogAreaEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CIceFrogAreaEffectEngine_RPCReapearMesh_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments: p_obj is not read and nothing is written.
	/// </summary>
	static void CIceFrogAreaEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// An empty array, not null, so callers need no special case for argument-less calls.
	/// </summary>
	static object[] CIceFrogAreaEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CIceFrogAreaEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CIceFrogAreaEffectEngine_RPCBecameVisible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments in either direction, like RPCBecameVisible above.
	/// </summary>
	static void CIceFrogAreaEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CIceFrogAreaEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CIceFrogAreaEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns null without touching p_bs.
	/// </summary>
	static object CIceFrogAreaEffectEngine_RPCBecameInvinsible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RemoteBreakShield has no arguments, so the call itself is the whole message and no payload
	/// bits are added.
	/// </summary>
	static void CImpTankEffectEngine_RemoteBreakShield_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// The zero-length array keeps the caller's argument handling uniform with calls that do carry
	/// values.
	/// </summary>
	static object[] CImpTankEffectEngine_RemoteBreakShield_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RemoteBreakShield_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RemoteBreakShield_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCChangeWeapon carries no arguments, so p_obj is ignored.
	/// </summary>
	static void CImpTankEffectEngine_RPCChangeWeapon_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Produces no decoded values, which matches the empty writer above.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCChangeWeapon_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCChangeWeapon_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCChangeWeapon_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments; p_obj is not read, so an empty or null array is accepted.
	/// </summary>
	static void CImpTankEffectEngine_RPCEnemyBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CImpTankEffectEngine_RPCEnemyBecameVisible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCEnemyBecameVisible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments and nothing written, so the paired reader must not read either, or it would
	/// take bits from whatever follows.
	/// </summary>
	static void CImpTankEffectEngine_RPCEnemyBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CImpTankEffectEngine_RPCEnemyBecameInvinsible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCFlyWeapon carries no arguments, so the stream is left as it was.
	/// </summary>
	static void CImpTankEffectEngine_RPCFlyWeapon_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CImpTankEffectEngine_RPCFlyWeapon_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCFlyWeapon_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCFlyWeapon_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// ToggleHUD sends one bool. Unboxing requires a boxed bool in p_obj[0]; a boxed int such as 1
	/// throws InvalidCastException rather than being read as true.
	/// </summary>
	static void CImpTankEffectEngine_ToggleHUD_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the single bool written above; the one-slot array mirrors the writer's single index.
	/// </summary>
	static object[] CImpTankEffectEngine_ToggleHUD_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpTankEffectEngine_ToggleHUD_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_ToggleHUD_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// DMHatToggle carries one bool, with the same unboxing rules as ToggleHUD.
	/// </summary>
	static void CImpTankEffectEngine_DMHatToggle_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// One ReadBool, matching the one WriteBool above.
	/// </summary>
	static object[] CImpTankEffectEngine_DMHatToggle_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpTankEffectEngine_DMHatToggle_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_DMHatToggle_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCSetProjectorVariable passes its GameObject to CStaticSerializer together with p_stack
	/// instead of p_bs, so no bits are written to the bit stream for it. The (GameObject) cast is a
	/// reference cast: null passes through as null, and a non-GameObject throws
	/// InvalidCastException.
	/// </summary>
	static void CImpTankEffectEngine_RPCSetProjectorVariable_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Takes the GameObject from p_stack alone, so the bit stream position is unchanged and any
	/// bits that follow belong to the next value in p_bs.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCSetProjectorVariable_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		// The reader must use the same p_stack path as the writer; reading from p_bs here would
		// consume bits meant for something else.
		data [0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return data;
	}
	
	static void CImpTankEffectEngine_RPCSetProjectorVariable_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCSetProjectorVariable_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// ToggleDMProjector carries one bool. A null in p_obj[0] throws NullReferenceException on
	/// unboxing instead of being sent as false.
	/// </summary>
	static void CImpTankEffectEngine_ToggleDMProjector_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the one bool back; the array length of 1 matches the writer's single argument.
	/// </summary>
	static object[] CImpTankEffectEngine_ToggleDMProjector_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpTankEffectEngine_ToggleDMProjector_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_ToggleDMProjector_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Same wire layout as the ice frog RPCSetBackgroundColor: Vector4 from the colour, then one
	/// float. The two readers can decode each other's output.
	/// </summary>
	static void CImpTankEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
		// Written second so the reader's ReadSingle comes after DeserializeVector4. A boxed double
		// here throws InvalidCastException.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Decodes in write order into indexes 0 and 1, with the Vector4 converted back to Color so the
	/// boxed type matches what the writer unboxed.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[2];
		data [0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		data [1] = p_bs.ReadSingle();
		return data;
	}
	
	static void CImpTankEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool for RPCVanishMesh, with the same unbox rules as the other single-bool calls.
	/// </summary>
	static void CImpTankEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Consumes exactly one bool.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpTankEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCVanishMesh_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool for RPCReapearMesh; the layout is identical to RPCVanishMesh.
	/// </summary>
	static void CImpTankEffectEngine_RPCReapearMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads the single bool back into slot 0.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCReapearMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpTankEffectEngine_RPCReapearMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCReapearMesh_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments; the writer does nothing.
	/// </summary>
	static void CImpTankEffectEngine_RPCBecameVisible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// An empty array for an argument-less call.
	/// </summary>
	static object[] CImpTankEffectEngine_RPCBecameVisible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCBecameVisible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpTankEffectEngine_RPCBecameVisible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments are sent, so p_obj is never indexed.
	/// </summary>
	static void CImpTankEffectEngine_RPCBecameInvinsible_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CImpTankEffectEngine_RPCBecameInvinsible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpTankEffectEngine_RPCBecameInvinsible_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns null without reading, so nothing is taken from p_bs.
	/// </summary>
	static object CImpTankEffectEngine_RPCBecameInvinsible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// The thug RPCEnemyBecameVisible carries no arguments, as the tank's does, so nothing is
	/// written.
	/// </summary>
	static void CImpThugEffectEngine_RPCEnemyBecameVisible_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// A zero-length array, not null.
	/// </summary>
	static object[] CImpThugEffectEngine_RPCEnemyBecameVisible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpThugEffectEngine_RPCEnemyBecameVisible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// No arguments and no bits written, so the empty reader below stays aligned with this writer.
	/// </summary>
	static void CImpThugEffectEngine_RPCEnemyBecameInvinsible_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object[] CImpThugEffectEngine_RPCEnemyBecameInvinsible_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpThugEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// RPCFlyWeapon for the thug carries no arguments, so the stream is unchanged.
	/// </summary>
	static void CImpThugEffectEngine_RPCFlyWeapon_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// An empty argument array keeps callers free of a null check.
	/// </summary>
	static object[] CImpThugEffectEngine_RPCFlyWeapon_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[0];
		return data;
	}
	
	static void CImpThugEffectEngine_RPCFlyWeapon_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_RPCFlyWeapon_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool for ToggleHUD. The cast unboxes, so p_obj[0] must hold a bool, not an int or a
	/// string.
	/// </summary>
	static void CImpThugEffectEngine_ToggleHUD_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Mirrors the single WriteBool above with a single ReadBool.
	/// </summary>
	static object[] CImpThugEffectEngine_ToggleHUD_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpThugEffectEngine_ToggleHUD_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_ToggleHUD_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// DMHatToggle for the thug sends one bool, the same layout as the tank's.
	/// </summary>
	static void CImpThugEffectEngine_DMHatToggle_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads that bool into the only slot.
	/// </summary>
	static object[] CImpThugEffectEngine_DMHatToggle_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpThugEffectEngine_DMHatToggle_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_DMHatToggle_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// The GameObject travels through p_stack, not p_bs, so the bit stream gets no bytes from this
	/// call. A null argument is handed to CStaticSerializer as null, because the reference cast
	/// does not throw on null.
	/// </summary>
	static void CImpThugEffectEngine_RPCSetProjectorVariable_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Reads only from p_stack, leaving p_bs where it was.
	/// </summary>
	static object[] CImpThugEffectEngine_RPCSetProjectorVariable_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return data;
	}
	
	static void CImpThugEffectEngine_RPCSetProjectorVariable_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_RPCSetProjectorVariable_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// One bool for ToggleDMProjector. An empty p_obj throws IndexOutOfRangeException before
	/// anything is written.
	/// </summary>
	static void CImpThugEffectEngine_ToggleDMProjector_Serialization (object[] p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Single ReadBool, matching the writer.
	/// </summary>
	static object[] CImpThugEffectEngine_ToggleDMProjector_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	static void CImpThugEffectEngine_ToggleDMProjector_ReturnSerialization (object p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_ToggleDMProjector_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Colour then float, in the same order and format as the other RPCSetBackgroundColor writers.
	/// Changing the order here without changing the reader below breaks decoding.
	/// </summary>
	static void CImpThugEffectEngine_RPCSetBackgroundColor_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
		// The float must be boxed as float exactly; a boxed 0.5 double throws InvalidCastException
		// on unboxing.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the Vector4 first and the float second, matching the write order above.
	/// </summary>
	static object[] CImpThugEffectEngine_RPCSetBackgroundColor_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[2];
		// Converted back to Color so the boxed value in data[0] has the type the writer expected.
		data [0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		data [1] = p_bs.ReadSingle();
		return data;
	}
	
	static void CImpThugEffectEngine_RPCSetBackgroundColor_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	static object CImpThugEffectEngine_RPCSetBackgroundColor_ReturnDeserialization (global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object ret = null;
		return ret;
	}
	
	/// <summary>
	/// Writes the single bool for the thug RPCVanishMesh.
	/// </summary>
	static void CImpThugEffectEngine_RPCVanishMesh_Serialization (object[] p_obj, CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// One bool read into a one-slot array; a longer write on the sending side would leave bits
	/// this reader does not consume.
	/// </summary>
	static object[] CImpThugEffectEngine_RPCVanishMesh_Deserialization (CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] data = new object[1];
		data [0] = p_bs.ReadBool();
		return data;
	}
	
	/// <summary>
	/// Writes nothing, so RPCVanishMesh has no return payload on the wire.
	/// </summary>
	static void CImpThugEffectEngine_RPCVanishMesh_ReturnSerialization (object p_obj, global::CCriticalBitStream p_bs, global::System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
}

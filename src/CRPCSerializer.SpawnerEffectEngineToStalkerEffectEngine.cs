/*
 * Converts the arguments and return values of remote calls on three effect-engine classes to and
 * from a CCriticalBitStream and a Stack of NetworkViewID. Each call has up to four static helpers:
 * one writes the argument array, one reads it back into a fresh object array, and two handle the
 * return value. Plain values such as bools, floats and colours go into the bit stream. GameObject
 * arguments go only through the NetworkViewID stack, handed to CStaticSerializer. A reader must
 * pull values in exactly the order and types its writer pushed them, or every later field in the
 * same stream is misread.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer {
	/// <summary>
	/// Reads the arguments of a call that carries none, so it consumes nothing from the bit stream
	/// or the stack and returns an empty array rather than null.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// A zero-length array tells the caller this call has no parameters; returning null instead
		// would be a different result for whoever invokes the target with it.
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	/// <summary>
	/// Return values are never written for this call: the method leaves both the bit stream and the
	/// stack untouched whatever p_obj holds, even null.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Mirrors the empty return writer above: it reads nothing from the stream, so the caller
	/// always gets null back as the return value.
	/// </summary>
	static private object CSpawnerEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// Null is the only result possible here, because no bits were written for the return value
		// and none may be read without shifting the stream.
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// The argument writer for this call ignores p_obj entirely, so any array, empty or null,
	/// produces zero bits and leaves the stack as it was.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Returns a fresh empty array each time, pairing with the writer above that emits nothing.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	/// <summary>
	/// Writes nothing for the return value; the matching reader below returns null without reading.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Always yields null and leaves the stream position unchanged.
	/// </summary>
	static private object CSpawnerEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool, taken from the first argument. p_obj must hold at least one element and
	/// that element must be a boxed bool, otherwise the unboxing cast throws InvalidCastException
	/// (or IndexOutOfRangeException on an empty array, NullReferenceException on null).
	/// </summary>
	static private void CSpawnerEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// Only index 0 is read; any further elements in p_obj are ignored and never reach the
		// stream.
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reverses the writer above by reading exactly one bool, so the two must stay in step: adding
	/// a parameter to one side without the other misaligns every later read from the same stream.
	/// </summary>
	static private object[] CSpawnerEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// The array length matches the count of values the writer emits, here one.
		object[] tParametersArray = new object[1];
		// ReadBool must come at the same stream position as the WriteBool in the writer; for
		// example an argument of true yields the array { true }.
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	/// <summary>
	/// Emits nothing for the return value, so the matching reader below must not read either.
	/// </summary>
	static private void CSpawnerEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Gives the caller null as the return value without touching the bit stream or the stack.
	/// </summary>
	static private object CSpawnerEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Same one-bool layout as the previous call: the first argument is unboxed and written, and it
	/// must be a bool or the cast throws.
	/// </summary>
	static private void CSpawnerEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads back the single bool written by the writer directly above.
	/// </summary>
	static private object[] CSpawnerEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		// For an argument of false the result is the one-element array { false }; the stream
		// advances past exactly that one value.
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// The only argument is a GameObject, and it is handed to CStaticSerializer with the stack
	/// alone, so nothing for this call is written to p_bs.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// The cast requires p_obj[0] to be a GameObject reference or null; any other type throws
		// InvalidCastException before the stack is touched.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Rebuilds the GameObject argument from the stack alone, so it depends on the stack being in
	/// the same state the writer left it in and must not be reordered against other stack reads.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		// Whatever CStaticSerializer.DeserializeGameObject returns becomes the sole element; no
		// bits are read from p_bs here.
		tParametersArray[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool for the first argument, in the same layout as the other toggles in this
	/// file.
	/// </summary>
	static private void CSpawnerEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads that one bool back into a single-element array.
	/// </summary>
	static private object[] CSpawnerEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes two values in order: the colour as a Vector4, then a float. The reader below must
	/// read them in the same order, since the stream carries no field tags.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		// The boxed object is first unboxed as Color and then converted to Vector4, mapping r, g,
		// b, a onto x, y, z, w; for example Color(1, 0, 0, 1) is written as the vector (1, 0, 0,
		// 1).
		CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
		// The second argument must be a boxed float; a boxed double or int fails the unboxing cast
		// even though the number would fit.
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the colour first and the float second, matching the writer; for the colour (1, 0, 0,
	/// 1) and 0.5 the result is { Color(1, 0, 0, 1), 0.5f }.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[2];
		// The Vector4 read from the stream is converted back to Color so the element has the same
		// type the caller passed in.
		tParametersArray[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float comes after the four colour components, so it is only correct if the colour
		// read consumed exactly what SerializeVector4 wrote.
		tParametersArray[1] = p_bs.ReadSingle();
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes the first argument as a single bool, and that is the whole payload for this call.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads that single bool back; the result has exactly one element.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool from p_obj[0], with the same layout and cast rules as the call above.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	/// <summary>
	/// Reads one bool, so it must match the writer directly above.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// This call has no arguments to send: nothing is written whatever p_obj holds.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Returns an empty array to match the writer above that emits nothing.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Another call with no arguments: both the bit stream and the stack are left unchanged.
	/// </summary>
	static private void CSpawnerEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Gives a fresh zero-length array, so the caller receives no parameters.
	/// </summary>
	static private object[] CSpawnerEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpawnerEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpawnerEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// This group of helpers has the same layouts as the group above, call by call. This writer
	/// emits nothing, so its reader just returns an empty array.
	/// </summary>
	static private void CSpiderEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// Reads nothing and returns a new empty array each time it is called.
	/// </summary>
	static private object[] CSpiderEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// A call with no arguments: the writer ignores p_obj and emits nothing.
	/// </summary>
	static private void CSpiderEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	/// <summary>
	/// An empty array pairs with the writer that emits nothing.
	/// </summary>
	static private object[] CSpiderEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes nothing for this call's arguments; both streams keep their positions.
	/// </summary>
	static private void CSpiderEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CSpiderEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes the first argument as one bool; p_obj must hold a bool at index 0.
	/// </summary>
	static private void CSpiderEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CSpiderEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes a single bool, the same layout as the toggle above.
	/// </summary>
	static private void CSpiderEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CSpiderEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// The GameObject argument travels through the stack only, so the bit stream is not advanced by
	/// this call.
	/// </summary>
	static private void CSpiderEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Rebuilds the GameObject from the stack; p_bs is passed in but never read.
	/// </summary>
	static private object[] CSpiderEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool from the first argument.
	/// </summary>
	static private void CSpiderEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CSpiderEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes the colour as a Vector4 and then a float. Changing the order here requires the same
	/// change in the reader below, or the float would be read from the colour's components.
	/// </summary>
	static private void CSpiderEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads the colour, then the float, into a two-element array matching the writer above.
	/// </summary>
	static private object[] CSpiderEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[2];
		tParametersArray[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		tParametersArray[1] = p_bs.ReadSingle();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool; an element that is not a bool makes the cast throw before anything is
	/// written.
	/// </summary>
	static private void CSpiderEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CSpiderEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool taken from p_obj[0].
	/// </summary>
	static private void CSpiderEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CSpiderEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// A call with no arguments: the writer emits nothing.
	/// </summary>
	static private void CSpiderEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CSpiderEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes nothing; the reader below returns an empty array.
	/// </summary>
	static private void CSpiderEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CSpiderEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CSpiderEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CSpiderEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// The last group of helpers repeats the same per-call layouts. This call has no arguments, so
	/// the stream is left untouched.
	/// </summary>
	static private void CStalkerEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CStalkerEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// No arguments are written here, whatever is passed in.
	/// </summary>
	static private void CStalkerEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CStalkerEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes nothing, so the matching reader returns a zero-length array.
	/// </summary>
	static private void CStalkerEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object[] CStalkerEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[0];
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes the first argument as a single bool.
	/// </summary>
	static private void CStalkerEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CStalkerEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes one bool, the same as the other toggles.
	/// </summary>
	static private void CStalkerEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CStalkerEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Passes the GameObject to CStaticSerializer along with the stack only; nothing is written to
	/// p_bs.
	/// </summary>
	static private void CStalkerEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	
	/// <summary>
	/// Reads the GameObject back from the stack; the result has a single element.
	/// </summary>
	static private object[] CStalkerEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes a single bool from the first argument.
	/// </summary>
	static private void CStalkerEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		p_bs.WriteBool((bool)p_obj[0]);
	}
	
	static private object[] CStalkerEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[1];
		tParametersArray[0] = p_bs.ReadBool();
		return tParametersArray;
	}
	
	static private void CStalkerEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		return;
	}
	
	static private object CStalkerEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object tReturnObject = null;
		return tReturnObject;
	}
	
	/// <summary>
	/// Writes the colour as a Vector4, then the float, with both unboxing casts needing exact
	/// types: Color at index 0 and float at index 1.
	/// </summary>
	static private void CStalkerEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[0]), p_bs);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	/// <summary>
	/// Reads in the same order as the writer directly above: first the four colour components, then
	/// one float.
	/// </summary>
	static private object[] CStalkerEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack){
		object[] tParametersArray = new object[2];
		// The Vector4 read from the stream is converted back to Color, so the element has the type
		// the caller originally passed.
		tParametersArray[0] = (Color)CStaticSerializer.DeserializeVector4(p_bs);
		// The float is read last; for a written value of 0.25 the array ends as { colour, 0.25f }.
		tParametersArray[1] = p_bs.ReadSingle();
		return tParametersArray;
	}
}

/*
 * Converts the arguments and results of remote calls on enchantment components to and from the
 * network form, with one static method per direction. Argument serializers take the object[]
 * passed to a call, and argument deserializers rebuild an object[] of the same length and order.
 * In every return pair here, the serializer writes nothing and the deserializer returns null
 * without reading. GameObject arguments go to CStaticSerializer with only the NetworkViewID stack,
 * while the float and CHeroActor arguments also use the CCriticalBitStream. Each deserializer must
 * therefore consume the same channels, in the same order, that its matching serializer used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public static partial class CRPCSerializer{
	
	/// <summary>
	/// Writes nothing for the result. It leaves p_obj, p_bs and p_stack untouched, which matches
	/// the deserializer below returning null without reading anything.
	/// </summary>
	private static void CEnchantArmorCoward_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Reads nothing and yields null, so neither p_bs nor p_stack advances. This pairing holds only
	/// while the serializer above also writes nothing. If one side wrote a result and the other did
	/// not read it, every later read would be out of step.
	/// </summary>
	private static object CEnchantArmorCoward_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends the single argument. p_obj[0] must be a GameObject or null, otherwise the cast throws
	/// InvalidCastException, and an empty p_obj throws IndexOutOfRangeException. Only p_stack is
	/// handed on, so this method writes nothing to p_bs for the GameObject.
	/// </summary>
	private static void CEnchantArmorEvasion_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Rebuilds the argument array with exactly one slot, matching the one value the serializer
	/// above sends. For a call made with (g), the receiver gets {g'}, where g' is whatever
	/// CStaticSerializer resolves from p_stack.
	/// </summary>
	private static object[] CEnchantArmorEvasion_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		// Takes nothing from p_bs, mirroring the serializer, which gave p_bs no part in sending
		// the GameObject.
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is sent, and p_obj is ignored even when it is non-null.
	/// </summary>
	private static void CEnchantArmorEvasion_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null. The caller cannot tell this apart from a real null result, because nothing
	/// about the result is sent.
	/// </summary>
	private static object CEnchantArmorEvasion_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Uses the same one-GameObject layout as the evasion call. Only index 0 is read, so any extra
	/// entries in p_obj are silently dropped and never reach the receiver.
	/// </summary>
	private static void CEnchantArmorLife_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// The array length of 1 is fixed here. If the serializer's argument count changes, this length
	/// and the reads that fill it must change with it.
	/// </summary>
	private static object[] CEnchantArmorLife_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty, like every return serializer here, so the result costs nothing on the wire.
	/// </summary>
	private static void CEnchantArmorLife_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Produces null without touching either channel.
	/// </summary>
	private static object CEnchantArmorLife_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Writes the one float argument to p_bs. The inner (float) unboxes p_obj[0], which works only
	/// when it holds a boxed float. A boxed double such as 1.5 or a boxed int such as 2 throws
	/// InvalidCastException, and null throws NullReferenceException.
	/// </summary>
	private static void CEnchantArmorMagicFind_ChangeMagicFind_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		p_bs.WriteSingle((float)(float)p_obj[0]);
	}
	/// <summary>
	/// Reads back the float that the serializer above wrote, from p_bs rather than p_stack.
	/// ReadSingle's result is boxed as a float, so the receiving code can unbox slot 0 with
	/// (float), just as the sender did.
	/// </summary>
	private static object[] CEnchantArmorMagicFind_ChangeMagicFind_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = p_bs.ReadSingle();
		return a;
	}
	/// <summary>
	/// Writes no result for the float call either. Only the argument travels.
	/// </summary>
	private static void CEnchantArmorMagicFind_ChangeMagicFind_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null and leaves p_bs positioned right after the float read by the argument
	/// deserializer.
	/// </summary>
	private static object CEnchantArmorMagicFind_ChangeMagicFind_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Unlike ChangeMagicFind above, which writes a float to p_bs, this call sends a GameObject
	/// through p_stack alone. The two share a type prefix but not a layout, so their methods must
	/// not be paired with each other.
	/// </summary>
	private static void CEnchantArmorMagicFind_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Returns a fresh one-element array on each call, so the caller may keep or modify it without
	/// affecting later deserializations.
	/// </summary>
	private static object[] CEnchantArmorMagicFind_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes no result for this call.
	/// </summary>
	private static void CEnchantArmorMagicFind_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null, matching the empty serializer above.
	/// </summary>
	private static object CEnchantArmorMagicFind_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject via p_stack. A null p_obj[0] passes the cast and is handed to
	/// SerializeGameObject unchanged.
	/// </summary>
	private static void CEnchantArmorMartyr_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Mirrors the serializer: one slot, filled from p_stack only.
	/// </summary>
	private static object[] CEnchantArmorMartyr_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is written.
	/// </summary>
	private static void CEnchantArmorMartyr_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Gives back null without reading.
	/// </summary>
	private static object CEnchantArmorMartyr_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Uses the same one-GameObject argument layout; p_bs is not touched by this method.
	/// </summary>
	private static void CEnchantArmorMedic_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Fills the single slot from p_stack, in the position the serializer above used.
	/// </summary>
	private static object[] CEnchantArmorMedic_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty, so the receiver has no result to read.
	/// </summary>
	private static void CEnchantArmorMedic_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null result, with no reads from either channel.
	/// </summary>
	private static object CEnchantArmorMedic_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// The cast fails with InvalidCastException if the caller passed anything other than a
	/// GameObject, for example a component attached to one.
	/// </summary>
	private static void CEnchantArmorOfTheWall_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// One GameObject comes back in slot 0, resolved from p_stack.
	/// </summary>
	private static object[] CEnchantArmorOfTheWall_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing for the result.
	/// </summary>
	private static void CEnchantArmorOfTheWall_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantArmorOfTheWall_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject through p_stack. An empty p_obj throws IndexOutOfRangeException before
	/// anything is written.
	/// </summary>
	private static void CEnchantArmorProtection_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Builds the one-slot argument array from p_stack.
	/// </summary>
	private static object[] CEnchantArmorProtection_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result on the wire.
	/// </summary>
	private static void CEnchantArmorProtection_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null, with no reads.
	/// </summary>
	private static object CEnchantArmorProtection_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Only p_stack carries this call's argument.
	/// </summary>
	private static void CEnchantArmorRunning_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads the GameObject back from p_stack into slot 0.
	/// </summary>
	private static object[] CEnchantArmorRunning_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CEnchantArmorRunning_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null, consistent with the empty serializer.
	/// </summary>
	private static object CEnchantArmorRunning_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// One GameObject argument, cast from p_obj[0] and passed with p_stack only.
	/// </summary>
	private static void CEnchantArmorThrowing_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Returns a new single-element array holding the deserialized GameObject.
	/// </summary>
	private static object[] CEnchantArmorThrowing_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is sent.
	/// </summary>
	private static void CEnchantArmorThrowing_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantArmorThrowing_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Has the same layout as the other RemoteApply calls: one GameObject through p_stack.
	/// </summary>
	private static void CNullEnchant_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Slot 0 holds whatever DeserializeGameObject gives back from p_stack.
	/// </summary>
	private static object[] CNullEnchant_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing for the result.
	/// </summary>
	private static void CNullEnchant_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null result, with nothing read.
	/// </summary>
	private static object CNullEnchant_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject through p_stack. Extra entries in p_obj beyond index 0 are ignored.
	/// </summary>
	private static void CEnchantMageAwesome_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Rebuilds {gameObject} from p_stack.
	/// </summary>
	private static object[] CEnchantMageAwesome_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty result serializer.
	/// </summary>
	private static void CEnchantMageAwesome_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null without reading.
	/// </summary>
	private static object CEnchantMageAwesome_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Casts p_obj[0] to GameObject and passes it with p_stack only.
	/// </summary>
	private static void CEnchantMageBrutal_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads the GameObject back from p_stack.
	/// </summary>
	private static object[] CEnchantMageBrutal_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result on the wire.
	/// </summary>
	private static void CEnchantMageBrutal_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantMageBrutal_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Uses the one-GameObject layout; p_bs plays no part.
	/// </summary>
	private static void CEnchantMageHeal_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Restores the single argument from p_stack.
	/// </summary>
	private static object[] CEnchantMageHeal_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CEnchantMageHeal_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null, consistent with the empty serializer above.
	/// </summary>
	private static object CEnchantMageHeal_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject via p_stack. A non-GameObject in slot 0 throws InvalidCastException.
	/// </summary>
	private static void CEnchantRogueHealing_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Builds a fresh one-slot array from p_stack.
	/// </summary>
	private static object[] CEnchantRogueHealing_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is written.
	/// </summary>
	private static void CEnchantRogueHealing_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantRogueHealing_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// One GameObject argument, handed on with p_stack only.
	/// </summary>
	private static void CEnchantRogueRecharging_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Slot 0 is filled from p_stack, matching the serializer.
	/// </summary>
	private static object[] CEnchantRogueRecharging_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty result serializer.
	/// </summary>
	private static void CEnchantRogueRecharging_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null result, with no reads.
	/// </summary>
	private static object CEnchantRogueRecharging_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject through p_stack. Nothing reaches p_bs from this method.
	/// </summary>
	private static void CEnchantRogueViolent_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads the one argument back from p_stack.
	/// </summary>
	private static object[] CEnchantRogueViolent_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CEnchantRogueViolent_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantRogueViolent_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Casts slot 0 to GameObject and sends it via p_stack.
	/// </summary>
	private static void CEnchantWarriorBlocking_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Returns {gameObject}, rebuilt from p_stack.
	/// </summary>
	private static object[] CEnchantWarriorBlocking_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is sent.
	/// </summary>
	private static void CEnchantWarriorBlocking_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null, with nothing read.
	/// </summary>
	private static object CEnchantWarriorBlocking_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// One GameObject via p_stack. An empty p_obj throws before anything is written.
	/// </summary>
	private static void CEnchantWarriorThorns_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Mirrors the serializer with a single slot filled from p_stack.
	/// </summary>
	private static object[] CEnchantWarriorThorns_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty result serializer.
	/// </summary>
	private static void CEnchantWarriorThorns_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantWarriorThorns_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject through p_stack only.
	/// </summary>
	private static void CEnchantWarriorTowering_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads it back into the single slot.
	/// </summary>
	private static object[] CEnchantWarriorTowering_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing for the result.
	/// </summary>
	private static void CEnchantWarriorTowering_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null result.
	/// </summary>
	private static object CEnchantWarriorTowering_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// One GameObject argument, cast from slot 0 and passed with p_stack.
	/// </summary>
	private static void CEnchantWeaponAssassin_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Rebuilds the one-element argument array from p_stack.
	/// </summary>
	private static object[] CEnchantWeaponAssassin_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result on the wire.
	/// </summary>
	private static void CEnchantWeaponAssassin_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null without reading.
	/// </summary>
	private static object CEnchantWeaponAssassin_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject via p_stack; p_bs is untouched here.
	/// </summary>
	private static void CEnchantWeaponBear_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Fills slot 0 from p_stack.
	/// </summary>
	private static object[] CEnchantWeaponBear_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CEnchantWeaponBear_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantWeaponBear_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// One GameObject through p_stack. A null slot 0 is passed through the cast unchanged.
	/// </summary>
	private static void CEnchantWeaponCritical_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads the GameObject back into a fresh one-slot array.
	/// </summary>
	private static object[] CEnchantWeaponCritical_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result is written.
	/// </summary>
	private static void CEnchantWeaponCritical_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null, consistent with the empty serializer.
	/// </summary>
	private static object CEnchantWeaponCritical_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Casts slot 0 to GameObject and hands it on with p_stack.
	/// </summary>
	private static void CEnchantWeaponCruel_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Restores the one argument from p_stack.
	/// </summary>
	private static object[] CEnchantWeaponCruel_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Empty result serializer.
	/// </summary>
	private static void CEnchantWeaponCruel_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantWeaponCruel_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends a CHeroActor, not a GameObject. The cast requires p_obj[0] to be a CHeroActor or null,
	/// and SerializeCCriticalComponent receives both p_bs and p_stack, so this argument can occupy
	/// both channels.
	/// </summary>
	private static void CEnchantWeaponHealing_RPCEnchant_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeCCriticalComponent((CHeroActor)p_obj[0], p_bs, p_stack);
	}
	/// <summary>
	/// Reads through the same two channels that the serializer used, then casts the result back to
	/// CHeroActor. The cast throws InvalidCastException if the component read is of another type,
	/// and it lets null through.
	/// </summary>
	private static object[] CEnchantWeaponHealing_RPCEnchant_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return a;
	}
	/// <summary>
	/// No result is sent for the enchant call.
	/// </summary>
	private static void CEnchantWeaponHealing_RPCEnchant_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null and reads neither channel.
	/// </summary>
	private static object CEnchantWeaponHealing_RPCEnchant_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Belongs to the same class as the RPCEnchant pair above but uses a different layout. Here the
	/// argument is a GameObject sent with p_stack only, so the two pairs must not be swapped.
	/// </summary>
	private static void CEnchantWeaponHealing_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Reads one GameObject from p_stack, unlike the RPCEnchant deserializer, which also reads
	/// p_bs.
	/// </summary>
	private static object[] CEnchantWeaponHealing_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing.
	/// </summary>
	private static void CEnchantWeaponHealing_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	private static object CEnchantWeaponHealing_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject via p_stack.
	/// </summary>
	private static void CEnchantWeaponRecharge_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
	/// <summary>
	/// Rebuilds {gameObject} from p_stack.
	/// </summary>
	private static object[] CEnchantWeaponRecharge_RemoteApply_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return a;
	}
	/// <summary>
	/// No result on the wire.
	/// </summary>
	private static void CEnchantWeaponRecharge_RemoteApply_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Null result.
	/// </summary>
	private static object CEnchantWeaponRecharge_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Passes a CHeroActor to SerializeCCriticalComponent with both p_bs and p_stack, the same
	/// layout as the Healing RPCEnchant call. Slot 0 must be a CHeroActor or null.
	/// </summary>
	private static void CEnchantWeaponVampire_RPCEnchant_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeCCriticalComponent((CHeroActor)p_obj[0], p_bs, p_stack);
	}
	/// <summary>
	/// Reads the component from p_bs and p_stack in one call, matching the serializer above. The
	/// cast rejects any other component type with InvalidCastException.
	/// </summary>
	private static object[] CEnchantWeaponVampire_RPCEnchant_Deserialization(CCriticalBitStream p_bs,
		                                                      Stack<NetworkViewID> p_stack){
		object[] a = new object[1];
		a[0] = (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return a;
	}
	/// <summary>
	/// Writes nothing for the result.
	/// </summary>
	private static void CEnchantWeaponVampire_RPCEnchant_ReturnSerialization(object p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
	}
	/// <summary>
	/// Returns null without reading.
	/// </summary>
	private static object CEnchantWeaponVampire_RPCEnchant_ReturnDeserialization(CCriticalBitStream p_bs,
		                                                Stack<NetworkViewID> p_stack){
		object a = null;
		return a;
	}
	/// <summary>
	/// Sends one GameObject through p_stack only. Unlike RPCEnchant on the same class, this method
	/// gives p_bs no part in the argument.
	/// </summary>
	private static void CEnchantWeaponVampire_RemoteApply_Serialization(object[] p_obj,
		                           CCriticalBitStream p_bs,
		                           Stack<NetworkViewID> p_stack){
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
}

/*
 * Static helpers that write and read common values on a CCriticalBitStream for the RPC layer.
 * Strings, vectors, quaternions and short indices go into the bit stream, while game objects
 * travel as network view IDs pushed onto a separate stack, and components combine a short index in
 * the stream with their object's view ID on the stack. DTOs are written as a short definition
 * index from CDTOSerializer followed by that definition's own payload. Each writer has a reader
 * that must consume exactly what it wrote, in the same order, and the object overloads cast and
 * forward. Two reflection helpers get and set fields whatever their access level.
 */
using UnityEngine;
using System.Collections.Generic;

public class CStaticSerializer {
	public CStaticSerializer() {
	}
	
	/** This method sets the value of a field with reflection (required because of
	 * the private access modifiers typically used to define critical stuff).
	 * Notice that, although it is not necessary, it is advised to cache the
	 * FieldInfo.
	 */
	public static void SetField(object p_target, object p_value, string p_fieldName) {
		System.Type type = p_target.GetType();
		// The lookup uses the runtime type, public or not; an unknown name leaves field null and
		// the next line throws.
		System.Reflection.FieldInfo field = type.GetField(p_fieldName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
		field.SetValue(p_target, p_value);
	}
	
	/** This method gets the value of an field with reflection.
	 */
	public static object GetField(object p_target, string p_fieldName) {
		System.Type type = p_target.GetType();
		System.Reflection.FieldInfo field = type.GetField(p_fieldName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
		return field.GetValue(p_target);
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeCCriticalComponent(object p_component, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// The object overloads cast and forward, so a value of the wrong type throws
		// InvalidCastException.
		SerializeCCriticalComponent((CCriticalComponent)(p_component), p_bs, p_stack);
	}
	
	public static void SerializeCCriticalComponent(CCriticalComponent p_component, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// A null component writes -1 and pushes nothing, and the reader stops after reading -1,
		// keeping the stack in step.
		if (p_component == null) { p_bs.WriteShort(-1); return; }
		// The index is the component's position in AllComponents of its object's
		// CNetworkComponent, which the reader indexes with it.
		p_bs.WriteShort((short)p_component.ComponentIndex);
		SerializeGameObject(p_component.gameObject, p_stack);
	}
	
	public static CCriticalComponent DeserializeCCriticalComponent(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		short componentId = p_bs.ReadShort();
		if (componentId == -1) return null;
		GameObject go = DeserializeGameObject(p_stack);
		// Once a non-negative index is read the stack entry is already consumed, even when the
		// object or its CNetworkComponent is missing and null is returned.
		if (go == null) return null;
		CNetworkComponent ret = go.GetComponent<CNetworkComponent>();
		if (ret == null) return null;
		if (componentId < 0 || componentId >= ((System.Collections.ICollection)ret.AllComponents).Count) {
			Debug.LogError("Invalid component index " + componentId + " for " + go.name);
			return null;
		}
		// Gives null if the entry at that index is not a CCriticalComponent.
		return ret.AllComponents[componentId] as CCriticalComponent;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeGameObject(object p_go, Stack<NetworkViewID> p_stack) {
		SerializeGameObject(((GameObject)(p_go)), p_stack);
	}
	
	public static void SerializeGameObject(GameObject p_go, Stack<NetworkViewID> p_stack) {
		// Null and objects without a NetworkView both push the unassigned ID, so every call pushes
		// exactly one entry and the reader gets null.
		if (p_go == null) { p_stack.Push(NetworkViewID.unassigned); return; }
		if (p_go.networkView == null) { Debug.Log("Hahhaha filho da puta se chama " + CUnityUtils.GetFullGameObjectName(p_go)); p_stack.Push(NetworkViewID.unassigned); return; }
		p_stack.Push(p_go.networkView.viewID);
	}
	
	public static GameObject DeserializeGameObject(Stack<NetworkViewID> p_stack) {
		// Takes one entry per serialized game object; reading more references than were written
		// empties the stack and throws.
		NetworkViewID nvid = p_stack.Pop();
		if (NetworkViewID.unassigned.Equals(nvid)) return null;
		NetworkView nv = NetworkView.Find(nvid);
		// An ID unknown on this peer logs an error and gives null instead of throwing.
		if (nv == null) { Debug.LogError("Unable to find a NetworkView with id " + nvid); return null; }
		return nv.gameObject;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeNetworkViewID(object p_nvid, Stack<NetworkViewID> p_stack) {
		p_stack.Push((NetworkViewID)p_nvid);
	}
	
	public static void SerializeNetworkViewID(NetworkViewID p_nvid, Stack<NetworkViewID> p_stack) {
		p_stack.Push(p_nvid);
	}
	
	public static NetworkViewID DeserializeNetworkViewID(Stack<NetworkViewID> p_stack) {
		return p_stack.Pop();
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeString(object p_obj, CCriticalBitStream p_bs) {
		SerializeString((string)p_obj, p_bs);
	}
	
	public static void SerializeString(string p_obj, CCriticalBitStream p_bs) {
		string obj = p_obj;
		// The length goes out as a short before the characters, e.g. "abc" is 3 then a, b, c; the
		// string must be non-null and its length must fit in a short.
		short size = (short) obj.Length; p_bs.WriteShort(size);
		if (size == 0) return;
		char[] blindStrings = obj.ToCharArray();
		for (short i = 0; i < size; i++) {
			p_bs.WriteChar(blindStrings[i]);
		}
	}
	
	public static string DeserializeString(CCriticalBitStream p_bs) {
		int i; int size = p_bs.ReadShort();
		// A zero length returns String.Empty without reading any characters.
		if (size == 0) return string.Empty;
		char[] data = new char[size];
		for (i = 0; i < size; i++)
		{
			data[i] = p_bs.ReadChar();
		}
		return new string(data);
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeVector2(object p_vec, CCriticalBitStream p_bs) {
		SerializeVector2((Vector2)p_vec, p_bs);
	}
	
	public static void SerializeVector2(Vector2 p_vec, CCriticalBitStream p_bs) {
		// Components go out in x, y order and the reader takes them in the same order.
		p_bs.WriteSingle(p_vec.x);
		p_bs.WriteSingle(p_vec.y);
	}
	
	public static Vector2 DeserializeVector2(CCriticalBitStream p_bs) {
		Vector2 ret = new Vector2();
		ret.x = p_bs.ReadSingle();
		ret.y = p_bs.ReadSingle();
		return ret;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeVector3(object p_vec, CCriticalBitStream p_bs) {
		SerializeVector3((Vector3)p_vec, p_bs);
	}
	
	public static void SerializeVector3(Vector3 p_vec, CCriticalBitStream p_bs) {
		p_bs.WriteSingle(p_vec.x);
		p_bs.WriteSingle(p_vec.y);
		p_bs.WriteSingle(p_vec.z);
	}
	
	public static Vector3 DeserializeVector3(CCriticalBitStream p_bs) {
		Vector3 ret = new Vector3();
		ret.x = p_bs.ReadSingle();
		ret.y = p_bs.ReadSingle();
		ret.z = p_bs.ReadSingle();
		return ret;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeVector4(object p_vec, CCriticalBitStream p_bs) {
		SerializeVector4((Vector4)p_vec, p_bs);
	}
	
	public static void SerializeVector4(Vector4 p_vec, CCriticalBitStream p_bs) {
		p_bs.WriteSingle(p_vec.x);
		p_bs.WriteSingle(p_vec.y);
		p_bs.WriteSingle(p_vec.z);
		p_bs.WriteSingle(p_vec.w);
	}
	
	public static Vector4 DeserializeVector4(CCriticalBitStream p_bs) {
		Vector4 ret = new Vector4();
		ret.x = p_bs.ReadSingle();
		ret.y = p_bs.ReadSingle();
		ret.z = p_bs.ReadSingle();
		ret.w = p_bs.ReadSingle();
		return ret;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeQuaternion(object p_vec, CCriticalBitStream p_bs) {
		SerializeQuaternion((Quaternion)p_vec, p_bs);
	}
	
	public static void SerializeQuaternion(Quaternion p_vec, CCriticalBitStream p_bs) {
		// The four components are copied as they are, with no normalisation on either side.
		p_bs.WriteSingle(p_vec.x);
		p_bs.WriteSingle(p_vec.y);
		p_bs.WriteSingle(p_vec.z);
		p_bs.WriteSingle(p_vec.w);
	}
	
	public static Quaternion DeserializeQuaternion(CCriticalBitStream p_bs) {
		Quaternion ret = new Quaternion();
		ret.x = p_bs.ReadSingle();
		ret.y = p_bs.ReadSingle();
		ret.z = p_bs.ReadSingle();
		ret.w = p_bs.ReadSingle();
		return ret;
	}
	
	//-------------------------------------------------------//
	
	public static void SerializeCBaseDTO(object p_dto, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		SerializeCBaseDTO((CBaseDTO)p_dto, p_bs, p_stack);
	}
	
	public static void SerializeCBaseDTO(CBaseDTO p_dto, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		// Index 0 means no DTO; a null DTO and an unregistered type both write just 0, so the
		// reader returns null.
		if (p_dto == null) { p_bs.WriteShort(0); return; }
		CDTODefinition chosenDto = CDTOSerializer.GetDefinitionByType(p_dto.GetType());
		if (chosenDto == null) {
			Debug.Log("Tentativa de serializar um DTO não cadastrado: " + p_dto.GetType().Name + ". Você fez baking dos RPCs?");
			p_bs.WriteShort(0);
		} else {
			// The definition's serializer writes the payload after the index and is also handed
			// the stack.
			p_bs.WriteShort(chosenDto.m_index);
			chosenDto.m_serialization(p_dto, p_bs, p_stack);
		}
	}
	
	public static CBaseDTO DeserializeCBaseDTO(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack) {
		short index = p_bs.ReadShort();
		// An index of 0 returns null without reading a payload.
		if (index == 0) return null;
		CDTODefinition def = CDTOSerializer.GetDefinitionByIndex(index);
		if (CNetwork.isDebugging() && def != null) Debug.Log("Deserializando DTO " + def.m_deserialization.Method.Name);
		// An unknown index logs and returns null without reading anything further.
		if (def == null) {
			Debug.Log("Recebi um index de DTO não existente: " + index + ". Você fez baking dos RPCs?");
			return null;
		}
		// The definition's reader builds the DTO from the stream and the stack.
		return (CBaseDTO)def.m_deserialization(p_bs, p_stack);
	}
}

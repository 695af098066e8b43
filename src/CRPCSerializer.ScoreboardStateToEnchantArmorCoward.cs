/*
 * Converts the arguments of several networked calls to and from a CCriticalBitStream, with a group
 * of static methods for each call. A Serialization method writes the boxed values of an object[]
 * in a fixed order, and the matching Deserialization method reads them back in that same order
 * into a new array of the same length. Hero components are also handed the Stack of NetworkViewID,
 * and GameObjects go through that stack alone. The Return pairs cover a call's result: each
 * ReturnSerialization writes nothing, and each ReturnDeserialization yields null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public static partial class CRPCSerializer
{	private static void CScoreboardState_SyncBlockResult_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		// Slot order is the wire order. CScoreboardState_SyncBlockResult_Deserialization reads
		// string, string, bool, so any change here must be made there in step.
		CStaticSerializer.SerializeString(
			(string)p_obj[0],
			p_bs
		);
		CStaticSerializer.SerializeString(
			(string)p_obj[1],
			p_bs
		);
		p_bs.WriteBool(
			(bool)p_obj[2]
		);
	}
	/// <summary>
	/// Rebuilds the three-slot array in write order. The bool is boxed back into slot 2, so the
	/// handler receives objects of the same types the writer cast to.
	/// </summary>
	private static object[] CScoreboardState_SyncBlockResult_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		// The array length is fixed at the argument count the writer used. A longer or shorter
		// array would not line up with the handler's parameters.
		object[] _obj = new object[3];
		_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		_obj[1] = CStaticSerializer.DeserializeString(p_bs);
		_obj[2] = p_bs.ReadBool();
		return _obj;
	}
	/// <summary>
	/// The call has no result, so nothing is written for it.
	/// </summary>
	private static void CScoreboardState_SyncBlockResult_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	/// <summary>
	/// Reads nothing from p_bs or p_stack and returns null. The stream position after the arguments
	/// is left unchanged.
	/// </summary>
	private static object CScoreboardState_SyncBlockResult_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Takes no arguments, so nothing goes into the stream or onto the stack.
	/// </summary>
	private static void CNetworkedGameState_RPCCleanNoBuildSeats_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object[] CNetworkedGameState_RPCCleanNoBuildSeats_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		// Returns an empty array rather than null. The caller then gets a zero-length argument
		// list that it can handle like any other.
		object[] _obj = new object[0];
		return _obj;
	}
	private static void CNetworkedGameState_RPCCleanNoBuildSeats_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedGameState_RPCCleanNoBuildSeats_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Writes the int in slot 0 and then the hero in slot 1. The inner cast checks that slot 1
	/// holds a CHeroActor and throws InvalidCastException if it does not. The hero is then
	/// converted to CCriticalComponent for the shared component writer, which also receives the
	/// stack.
	/// </summary>
	private static void CNetworkedGameState_NewHeroRPC_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
		CStaticSerializer.SerializeCCriticalComponent(
			(CCriticalComponent)(CHeroActor)p_obj[1],
			p_bs,
			p_stack
		);
	}
	/// <summary>
	/// Reads in write order: the int first, then the component.
	/// </summary>
	private static object[] CNetworkedGameState_NewHeroRPC_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[2];
		_obj[0] = p_bs.ReadInt32();
		// Going through object lets the returned CCriticalComponent be cast to CHeroActor. That
		// cast throws if the component read back is some other type.
		_obj[1] = (CHeroActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return _obj;
	}
	private static void CNetworkedGameState_NewHeroRPC_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedGameState_NewHeroRPC_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Carries the same two kinds of value as NewHeroRPC, but in the opposite order: the hero in
	/// slot 0 and the int in slot 1. The two layouts are not interchangeable.
	/// </summary>
	private static void CNetworkedGameState_RPCDropin_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeCCriticalComponent(
			(CCriticalComponent)(CHeroActor)p_obj[0],
			p_bs,
			p_stack
		);
		p_bs.WriteInt32(
			(int)p_obj[1]
		);
	}
	/// <summary>
	/// Mirrors the writer: it reads the component first and the int second. Reading the int first
	/// would consume the component's data as an integer.
	/// </summary>
	private static object[] CNetworkedGameState_RPCDropin_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[2];
		_obj[0] = (CHeroActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		_obj[1] = p_bs.ReadInt32();
		return _obj;
	}
	private static void CNetworkedGameState_RPCDropin_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedGameState_RPCDropin_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends only the hero from slot 0, through the component writer with the stack.
	/// </summary>
	private static void CNetworkedGameState_RPCLogoutEvent_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeCCriticalComponent(
			(CCriticalComponent)(CHeroActor)p_obj[0],
			p_bs,
			p_stack
		);
	}
	/// <summary>
	/// Returns a one-slot array holding the hero, cast back from the component that was read.
	/// </summary>
	private static object[] CNetworkedGameState_RPCLogoutEvent_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = (CHeroActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return _obj;
	}
	private static void CNetworkedGameState_RPCLogoutEvent_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	/// <summary>
	/// There is no result to decode, so nothing is read.
	/// </summary>
	private static object CNetworkedGameState_RPCLogoutEvent_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends the single string in slot 0. The reader returns it in a one-slot array.
	/// </summary>
	private static void CDMModeLobbyState_RPCDifficultyChangedDM_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeString(
			(string)p_obj[0],
			p_bs
		);
	}
	private static object[] CDMModeLobbyState_RPCDifficultyChangedDM_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		return _obj;
	}
	private static void CDMModeLobbyState_RPCDifficultyChangedDM_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CDMModeLobbyState_RPCDifficultyChangedDM_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Writes an int and then a string. CDMModeLobbyState_ChangeModel_Deserialization reads int
	/// then string, so the int must stay first.
	/// </summary>
	private static void CDMModeLobbyState_ChangeModel_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
		CStaticSerializer.SerializeString(
			(string)p_obj[1],
			p_bs
		);
	}
	/// <summary>
	/// Slot 0 comes back as an int and slot 1 as a string, matching the writer's order.
	/// </summary>
	private static object[] CDMModeLobbyState_ChangeModel_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[2];
		_obj[0] = p_bs.ReadInt32();
		_obj[1] = CStaticSerializer.DeserializeString(p_bs);
		return _obj;
	}
	private static void CDMModeLobbyState_ChangeModel_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CDMModeLobbyState_ChangeModel_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// The NetworkPlayer in slot 0 is not written directly. CNetwork.GetNetworkPlayerIndex turns it
	/// into a value written with WriteByte. The cast throws if slot 0 is not a boxed NetworkPlayer.
	/// </summary>
	private static void CDMModeLobbyState_RequestInitialState_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteByte(
			CNetwork.GetNetworkPlayerIndex((NetworkPlayer)p_obj[0])
		);
	}
	/// <summary>
	/// Consumes a single byte, matching the single WriteByte in the writer.
	/// CNetwork.GetNetworkPlayer maps that byte back to a NetworkPlayer, so a correct round trip
	/// needs the receiving side to resolve the index to the same player.
	/// </summary>
	private static object[] CDMModeLobbyState_RequestInitialState_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CNetwork.GetNetworkPlayer(p_bs.ReadByte());
		return _obj;
	}
	private static void CDMModeLobbyState_RequestInitialState_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CDMModeLobbyState_RequestInitialState_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends one string from slot 0. Unlike CDMModeLobbyState_ChangeModel, no int comes before it.
	/// </summary>
	private static void CDMModeLobbyState_ChangeDmModel_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeString(
			(string)p_obj[0],
			p_bs
		);
	}
	/// <summary>
	/// Reads the one string back into a one-slot array.
	/// </summary>
	private static object[] CDMModeLobbyState_ChangeDmModel_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		return _obj;
	}
	private static void CDMModeLobbyState_ChangeDmModel_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CDMModeLobbyState_ChangeDmModel_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Same layout as CDMModeLobbyState_RPCDifficultyChangedDM: a single string in slot 0.
	/// </summary>
	private static void CNetworkedLobbyState_RPCDifficultyChanged_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeString(
			(string)p_obj[0],
			p_bs
		);
	}
	/// <summary>
	/// Reads one string, as its writer wrote one.
	/// </summary>
	private static object[] CNetworkedLobbyState_RPCDifficultyChanged_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		return _obj;
	}
	private static void CNetworkedLobbyState_RPCDifficultyChanged_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedLobbyState_RPCDifficultyChanged_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Writes slot 0 as an int.
	/// </summary>
	private static void CNetworkedLobbyState_RPCLevelChanged_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
	}
	private static object[] CNetworkedLobbyState_RPCLevelChanged_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		// Casts the int back to EPlayThru, so the handler receives the enum type. For example, a
		// written 3 comes back as (EPlayThru)3 whether or not that is a named member, because the
		// cast does not check.
		_obj[0] = (EPlayThru)p_bs.ReadInt32();
		return _obj;
	}
	private static void CNetworkedLobbyState_RPCLevelChanged_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedLobbyState_RPCLevelChanged_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends one int from slot 0.
	/// </summary>
	private static void CNetworkedLobbyState_RPCChallengesChanged_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
	}
	private static object[] CNetworkedLobbyState_RPCChallengesChanged_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		// Left as a plain int, unlike RPCLevelChanged, which converts its int to EPlayThru.
		_obj[0] = p_bs.ReadInt32();
		return _obj;
	}
	private static void CNetworkedLobbyState_RPCChallengesChanged_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedLobbyState_RPCChallengesChanged_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Unlike the CDMModeLobbyState call of the same name, this one sends no player. Its argument
	/// list is empty.
	/// </summary>
	private static void CNetworkedLobbyState_RequestInitialState_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object[] CNetworkedLobbyState_RequestInitialState_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		// Zero-length array, so the handler is invoked with no arguments.
		object[] _obj = new object[0];
		return _obj;
	}
	private static void CNetworkedLobbyState_RequestInitialState_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedLobbyState_RequestInitialState_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Same int-then-string layout as CDMModeLobbyState_ChangeModel.
	/// </summary>
	private static void CNetworkedLobbyState_ChangeModel_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
		CStaticSerializer.SerializeString(
			(string)p_obj[1],
			p_bs
		);
	}
	/// <summary>
	/// Reads the int first and then the string, matching the writer.
	/// </summary>
	private static object[] CNetworkedLobbyState_ChangeModel_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[2];
		_obj[0] = p_bs.ReadInt32();
		_obj[1] = CStaticSerializer.DeserializeString(p_bs);
		return _obj;
	}
	private static void CNetworkedLobbyState_ChangeModel_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CNetworkedLobbyState_ChangeModel_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Writes four values in order: a string, two bools and an int. The two bools sit next to each
	/// other, so swapping their order on only one side would still decode without error but would
	/// silently exchange their meanings.
	/// </summary>
	private static void CLevelLoaderHelper_RemoteLoadLevel_priv_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeString(
			(string)p_obj[0],
			p_bs
		);
		p_bs.WriteBool(
			(bool)p_obj[1]
		);
		p_bs.WriteBool(
			(bool)p_obj[2]
		);
		p_bs.WriteInt32(
			(int)p_obj[3]
		);
	}
	/// <summary>
	/// Reads string, bool, bool, int into slots 0 to 3. The bool in slot 1 is the one written
	/// first.
	/// </summary>
	private static object[] CLevelLoaderHelper_RemoteLoadLevel_priv_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[4];
		_obj[0] = CStaticSerializer.DeserializeString(p_bs);
		_obj[1] = p_bs.ReadBool();
		_obj[2] = p_bs.ReadBool();
		_obj[3] = p_bs.ReadInt32();
		return _obj;
	}
	private static void CLevelLoaderHelper_RemoteLoadLevel_priv_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	/// <summary>
	/// Returns null without reading, as this call has no result.
	/// </summary>
	private static object CLevelLoaderHelper_RemoteLoadLevel_priv_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Takes no arguments. Serialization writes nothing, and deserialization returns a zero-length
	/// array.
	/// </summary>
	private static void CAchievement_CheckNeverAttack_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object[] CAchievement_CheckNeverAttack_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[0];
		return _obj;
	}
	private static void CAchievement_CheckNeverAttack_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CAchievement_CheckNeverAttack_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends slot 0 as an int.
	/// </summary>
	private static void CAchievement_RPC_UnlockAchievement_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		p_bs.WriteInt32(
			(int)p_obj[0]
		);
	}
	private static object[] CAchievement_RPC_UnlockAchievement_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		// Casts the int back to EAchievements, so the receiver gets the enum type rather than an
		// int.
		_obj[0] = (EAchievements)p_bs.ReadInt32();
		return _obj;
	}
	private static void CAchievement_RPC_UnlockAchievement_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CAchievement_RPC_UnlockAchievement_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Passes the GameObject in slot 0 only to the stack-based writer. The bit stream is not handed
	/// to it.
	/// </summary>
	private static void CArmorDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Builds a one-slot array from DeserializeGameObject(p_stack) without reading p_bs. The bit
	/// stream position is not moved by these arguments.
	/// </summary>
	private static object[] CArmorDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CArmorDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	/// <summary>
	/// No result: null is returned and neither p_bs nor p_stack is read.
	/// </summary>
	private static object CArmorDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Same stack-only GameObject layout as CArmorDefinition_RemoteApply. The two differ only in
	/// name.
	/// </summary>
	private static void CHeroEquipmentDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads the GameObject from the stack alone.
	/// </summary>
	private static object[] CHeroEquipmentDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CHeroEquipmentDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CHeroEquipmentDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// One GameObject, written through the stack only, as in the other RemoteApply writers here.
	/// </summary>
	private static void CEnchantmentDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// The matching reader takes the GameObject from p_stack and leaves p_bs untouched.
	/// </summary>
	private static object[] CEnchantmentDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CEnchantmentDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CEnchantmentDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Stack-only GameObject argument, like CEnchantmentDefinition_RemoteApply.
	/// </summary>
	private static void CArmorEnchantmentDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Rebuilds the one-slot array from the stack.
	/// </summary>
	private static object[] CArmorEnchantmentDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CArmorEnchantmentDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CArmorEnchantmentDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// One GameObject from slot 0, sent through the stack.
	/// </summary>
	private static void CWeaponEnchantmentDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads it back from the stack into slot 0.
	/// </summary>
	private static object[] CWeaponEnchantmentDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CWeaponEnchantmentDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CWeaponEnchantmentDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Same single GameObject layout. The cast throws if slot 0 holds something other than a
	/// GameObject.
	/// </summary>
	private static void CClassSpecificEnchantmentDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads the GameObject back from the stack only.
	/// </summary>
	private static object[] CClassSpecificEnchantmentDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CClassSpecificEnchantmentDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CClassSpecificEnchantmentDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Stack-only GameObject in slot 0.
	/// </summary>
	private static void CHelmetDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// One-slot array filled from the stack.
	/// </summary>
	private static object[] CHelmetDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CHelmetDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CHelmetDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends the GameObject in slot 0 through the stack.
	/// </summary>
	private static void CSuperDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads it back from the stack, leaving the bit stream where it was.
	/// </summary>
	private static object[] CSuperDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CSuperDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CSuperDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Stack-only GameObject argument, like the other definition types.
	/// </summary>
	private static void CWeaponDefinition_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Rebuilds slot 0 from the stack.
	/// </summary>
	private static object[] CWeaponDefinition_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CWeaponDefinition_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CWeaponDefinition_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// One GameObject, written only through the stack.
	/// </summary>
	private static void CEnchantArmorAlchemy_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads the GameObject back from the stack into a one-slot array.
	/// </summary>
	private static object[] CEnchantArmorAlchemy_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CEnchantArmorAlchemy_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CEnchantArmorAlchemy_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Same stack-only layout as CEnchantArmorAlchemy_RemoteApply.
	/// </summary>
	private static void CEnchantArmorBackpack_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Takes slot 0 from the stack and leaves p_bs unread.
	/// </summary>
	private static object[] CEnchantArmorBackpack_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
	private static void CEnchantArmorBackpack_RemoteApply_ReturnSerialization(
		object p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		}
	private static object CEnchantArmorBackpack_RemoteApply_ReturnDeserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
        object _ret = null;
		return _ret;
	}
	/// <summary>
	/// Sends the GameObject in slot 0 through the stack only, like every other RemoteApply writer
	/// here.
	/// </summary>
	private static void CEnchantArmorCoward_RemoteApply_Serialization(
		object[] p_obj,
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		CStaticSerializer.SerializeGameObject(
			(GameObject)p_obj[0],
			p_stack
		);
	}
	/// <summary>
	/// Reads the GameObject back from p_stack into a one-slot array, without touching the bit
	/// stream.
	/// </summary>
	private static object[] CEnchantArmorCoward_RemoteApply_Deserialization(
		CCriticalBitStream p_bs,
		Stack<NetworkViewID> p_stack
	){
		object[] _obj = new object[1];
		_obj[0] = CStaticSerializer.DeserializeGameObject(p_stack);
		return _obj;
	}
}

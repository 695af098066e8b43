public static partial class CRPCSerializer
{


	/// <summary>
	/// Reads nothing from the stream and returns null. This is how every method pair here handles
	/// an RPC with no return value, so the stream position is left exactly where the argument data
	/// ended.
	/// </summary>
	private static object CChatController_GetMsgRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}
	
	
	/// <summary>
	/// Writes the call's arguments in slot order: slot 0 as an Int32, then slot 1 through
	/// CStaticSerializer.SerializeString. For example, {7, "abc"} becomes Int32 7 followed by the
	/// encoded string. The stack parameter is not used. Each slot is unboxed with a direct cast, so
	/// a slot holding a different boxed type throws InvalidCastException before anything is
	/// written.
	/// </summary>
	private static void CGameController_SendProfilesToOwnersRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		
	}
	
	/// <summary>
	/// Reads the fields back in the same order the serializer wrote them. If the string were read
	/// before the int, it would consume the int's bits and every later field would be misaligned.
	/// The result is a new two-slot array: a boxed int in slot 0 and a string in slot 1.
	/// </summary>
	private static object[] CGameController_SendProfilesToOwnersRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);

		return l_objArray;
	}
	
	/// <summary>
	/// The body is empty because this RPC has no return payload. The matching ReturnDeserialization
	/// below reads nothing and yields null, so writer and reader stay aligned on the stream.
	/// </summary>
	private static void CGameController_SendProfilesToOwnersRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	/// <summary>
	/// This is the null-returning counterpart of the empty ReturnSerialization above. It must keep
	/// reading zero bits, or it would consume data that belongs to whatever follows on the stream.
	/// </summary>
	private static object CGameController_SendProfilesToOwnersRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	
	
	
	/// <summary>
	/// Both arguments travel as plain Int32 values. The second argument's enum type is not written
	/// to the wire at all; only the reading side restores it, with the cast in the matching
	/// deserializer.
	/// </summary>
	private static void CGameController_RPCDeactivateSeat_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		
		p_bs.WriteInt32((int)p_obj[1]);
		
		
	}
	
	/// <summary>
	/// Rebuilds the two arguments in write order. Slot 0 comes back as a boxed int and slot 1 as a
	/// boxed EDeactivationReason, so consumers must unbox each slot as its own type.
	/// </summary>
	private static object[] CGameController_RPCDeactivateSeat_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = p_bs.ReadInt32();
		
		// The cast to EDeactivationReason gives the received number its enum type. C# enum casts
		// do not range-check, so a number with no named member is kept as that raw value rather
		// than rejected.
		l_objArray[1] = (EDeactivationReason)p_bs.ReadInt32();
		
		
		return l_objArray;
	}
	
	/// <summary>
	/// No return value is written. The reading side returns null without touching the stream.
	/// </summary>
	private static void CGameController_RPCDeactivateSeat_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController_RPCDeactivateSeat_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes the single argument as one Int32. For example, {5} puts just the value 5 on the
	/// stream.
	/// </summary>
	private static void CGameController_AcknowledgeServer_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		
		
	}
	
	/// <summary>
	/// Reads exactly one Int32, matching the single write above, and returns it in a one-slot
	/// array.
	/// </summary>
	private static object[] CGameController_AcknowledgeServer_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = p_bs.ReadInt32();
		
		
		return l_objArray;
	}
	
	/// <summary>
	/// The empty body pairs with the null-returning reader below, so this RPC carries no reply
	/// data.
	/// </summary>
	private static void CGameController_AcknowledgeServer_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController_AcknowledgeServer_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	/// <summary>
	/// This RPC takes no arguments, so nothing is written. The deserializer still returns an array
	/// rather than null.
	/// </summary>
	private static void CGameController_ConnectionStablishedRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
		
		
	}
	
	/// <summary>
	/// Returns a zero-length array instead of null, so code that checks the argument count or
	/// iterates the slots needs no special case for this RPC.
	/// </summary>
	private static object[] CGameController_ConnectionStablishedRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		
		
		return l_objArray;
	}
	
	private static void CGameController_ConnectionStablishedRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController_ConnectionStablishedRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	/// <summary>
	/// Writes nothing, because this RPC takes no arguments and sends no reply. The deserializer
	/// returns an empty array and the return reader returns null.
	/// </summary>
	private static void CGameController_KickRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CGameController_KickRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	private static void CGameController_KickRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CGameController_KickRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		
		return l_returnObject;
	}
	
	/// <summary>
	/// This RPC sends no arguments but does return a value. Its
	/// ReturnSerialization/ReturnDeserialization pair carries a bool back to the caller.
	/// </summary>
	private static void CGameController___CheckLevelBarrierRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CGameController___CheckLevelBarrierRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	/// <summary>
	/// Writes the reply as a single bool. The reply must be boxed as bool; any other boxed type
	/// makes the unboxing cast throw InvalidCastException.
	/// </summary>
	private static void CGameController___CheckLevelBarrierRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}
	
	/// <summary>
	/// Reads the one bool written by the ReturnSerialization above and returns it boxed as object.
	/// </summary>
	private static object CGameController___CheckLevelBarrierRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = p_bs.ReadBool();
		return l_returnObject;
	}

	/// <summary>
	/// The NetworkPlayer argument is not sent directly. CNetwork.GetNetworkPlayerIndex turns it
	/// into an index, which is written as a single byte. Both peers must therefore resolve the same
	/// index to the same player.
	/// </summary>
	private static void CGameController___ReserveGameSeatOnServer_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteByte(CNetwork.GetNetworkPlayerIndex((UnityEngine.NetworkPlayer)p_obj[0]));
	}
	
	/// <summary>
	/// Reverses the byte encoding. The byte read from the stream goes through
	/// CNetwork.GetNetworkPlayer to rebuild the NetworkPlayer that is placed in slot 0.
	/// </summary>
	private static object[] CGameController___ReserveGameSeatOnServer_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		l_objArray[0] = CNetwork.GetNetworkPlayer(p_bs.ReadByte());
		return l_objArray;
	}
	
	/// <summary>
	/// The reply is written as an Int32, so the caller's return value must be boxed as int.
	/// </summary>
	private static void CGameController___ReserveGameSeatOnServer_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj);
	}
	
	/// <summary>
	/// Reads back the Int32 reply written by the matching ReturnSerialization.
	/// </summary>
	private static object CGameController___ReserveGameSeatOnServer_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = p_bs.ReadInt32();
		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes three arguments in order: an Int32, a string, and a NetworkPlayer sent as a one-byte
	/// index from CNetwork.GetNetworkPlayerIndex. The order here must match the three reads in the
	/// deserializer below.
	/// </summary>
	private static void CGameController___SendProfileToReservedSeatOnServerRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		p_bs.WriteByte(CNetwork.GetNetworkPlayerIndex((UnityEngine.NetworkPlayer)p_obj[2]));
		
		
	}
	
	/// <summary>
	/// Reads the int, the string and the player byte in the same sequence they were written. The
	/// byte is turned back into a NetworkPlayer with CNetwork.GetNetworkPlayer, filling a
	/// three-slot array.
	/// </summary>
	private static object[] CGameController___SendProfileToReservedSeatOnServerRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[3];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[2] = CNetwork.GetNetworkPlayer(p_bs.ReadByte());

		return l_objArray;
	}
	
	/// <summary>
	/// The reply is a single bool, written only after the call completes on the receiving side.
	/// </summary>
	private static void CGameController___SendProfileToReservedSeatOnServerRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}
	
	/// <summary>
	/// Reads the bool reply and returns it boxed.
	/// </summary>
	private static object CGameController___SendProfileToReservedSeatOnServerRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = p_bs.ReadBool();
		return l_returnObject;
	}

	
	
	
	
	
	/// <summary>
	/// Takes no arguments, so an empty body is enough. The RPC still has a bool reply, handled by
	/// the return pair below.
	/// </summary>
	private static void CGameController___ForceSyncAllSeatsRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CGameController___ForceSyncAllSeatsRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	/// <summary>
	/// Unboxes the reply as bool and writes it. A null or non-bool reply throws at this cast.
	/// </summary>
	private static void CGameController___ForceSyncAllSeatsRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj);
	}
	
	/// <summary>
	/// Reads the single bool written by the method above.
	/// </summary>
	private static object CGameController___ForceSyncAllSeatsRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = p_bs.ReadBool();
		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes an Int32 followed by a bool. For example, {2, true} puts 2 and then true on the
	/// stream.
	/// </summary>
	private static void CGameController___SyncSeatReady_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		p_bs.WriteBool((bool)p_obj[1]);
		
		
	}
	
	/// <summary>
	/// Reads the int, then the bool, into a two-slot array, mirroring the write order.
	/// </summary>
	private static object[] CGameController___SyncSeatReady_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = p_bs.ReadBool();

		return l_objArray;
	}
	
	/// <summary>
	/// No reply payload. The reader below returns null.
	/// </summary>
	private static void CGameController___SyncSeatReady_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController___SyncSeatReady_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	/// <summary>
	/// The string is written before the int here, the reverse of SendProfilesToOwnersRPC. The two
	/// layouts look alike but are not interchangeable.
	/// </summary>
	private static void CGameController___SyncProfileRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		
		
	}
	
	/// <summary>
	/// Reads the string first and the Int32 second, following the write order of the serializer
	/// above.
	/// </summary>
	private static object[] CGameController___SyncProfileRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[1] = p_bs.ReadInt32();

		return l_objArray;
	}
	
	/// <summary>
	/// Nothing is written because this RPC returns no value.
	/// </summary>
	private static void CGameController___SyncProfileRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController___SyncProfileRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes a string and then two Int32 values. The third argument goes out as a plain int.
	/// </summary>
	private static void CGameController___SyncCinematicBuildRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		p_bs.WriteInt32((int)p_obj[1]);
		p_bs.WriteInt32((int)p_obj[2]);
		
	}
	
	/// <summary>
	/// Rebuilds the three arguments in write order. Slot 2 is cast to ESeatState on read, so it
	/// arrives as that enum rather than as an int.
	/// </summary>
	private static object[] CGameController___SyncCinematicBuildRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[3];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[1] = p_bs.ReadInt32();
		// The wire value becomes an ESeatState by an unchecked cast, so a number with no named
		// member is kept as is.
		l_objArray[2] = (ESeatState)p_bs.ReadInt32();

		return l_objArray;
	}
	
	/// <summary>
	/// Empty body, because no reply is sent.
	/// </summary>
	private static void CGameController___SyncCinematicBuildRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameController___SyncCinematicBuildRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	
	/// <summary>
	/// Sends one Int32 argument. The reply comes back as a string through the return pair below,
	/// making this a request/response exchange.
	/// </summary>
	private static void CGameController___GetProfileOfRemoteSeatRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		
		
	}
	
	/// <summary>
	/// Reads the single Int32 argument into slot 0.
	/// </summary>
	private static object[] CGameController___GetProfileOfRemoteSeatRpc_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = p_bs.ReadInt32();


		return l_objArray;
	}
	
	/// <summary>
	/// The reply is written as a string with CStaticSerializer, so the return value must be a
	/// string or the cast throws.
	/// </summary>
	private static void CGameController___GetProfileOfRemoteSeatRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj,p_bs);
	}
	
	/// <summary>
	/// Reads the string reply with CStaticSerializer.DeserializeString, the counterpart of the
	/// write above.
	/// </summary>
	private static object CGameController___GetProfileOfRemoteSeatRpc_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = CStaticSerializer.DeserializeString(p_bs);
		
		return l_returnObject;
	}

	
	
	
	
	/// <summary>
	/// Same shape as GetProfileOfRemoteSeatRpc: one Int32 argument out and one string reply back.
	/// </summary>
	private static void CGameController___GetBuildOfRemoteSeatRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		
		
	}
	
	/// <summary>
	/// Reads the single Int32 argument.
	/// </summary>
	private static object[] CGameController___GetBuildOfRemoteSeatRpc_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = p_bs.ReadInt32();
		

		return l_objArray;
	}
	
	/// <summary>
	/// Writes the string reply through CStaticSerializer.
	/// </summary>
	private static void CGameController___GetBuildOfRemoteSeatRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj,p_bs);
	}
	
	/// <summary>
	/// Reads the string reply and returns it as object.
	/// </summary>
	private static object CGameController___GetBuildOfRemoteSeatRpc_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = CStaticSerializer.DeserializeString(p_bs);
		
		return l_returnObject;
	}

	
	
	/// <summary>
	/// Sends a single string argument and nothing else.
	/// </summary>
	private static void CMatchController_UpdateCurrentMatch_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		
		
	}
	
	/// <summary>
	/// Reads the one string back into a one-slot array.
	/// </summary>
	private static object[] CMatchController_UpdateCurrentMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		

		return l_objArray;
	}
	
	/// <summary>
	/// No reply is written. The reader below returns null.
	/// </summary>
	private static void CMatchController_UpdateCurrentMatch_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CMatchController_UpdateCurrentMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	
	
	/// <summary>
	/// This RPC has no arguments and no return value, so the serializers write nothing, the
	/// argument reader returns an empty array, and the return reader returns null.
	/// </summary>
	private static void CMatchController_InformStartMatch_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMatchController_InformStartMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	private static void CMatchController_InformStartMatch_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CMatchController_InformStartMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		
		return l_returnObject;
	}

	
	
	
	
	
	/// <summary>
	/// Same empty layout as InformStartMatch: no argument data and no reply.
	/// </summary>
	private static void CMatchController_InformRestartMatch_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMatchController_InformRestartMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	private static void CMatchController_InformRestartMatch_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CMatchController_InformRestartMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		
		return l_returnObject;
	}

	
	
	
	
	
	/// <summary>
	/// Again no arguments and no reply. Every method in this set leaves the stream untouched.
	/// </summary>
	private static void CMatchController_InformQuitMatch_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMatchController_InformQuitMatch_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	private static void CMatchController_InformQuitMatch_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CMatchController_InformQuitMatch_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		
		return l_returnObject;
	}

	
	
	
	
	
	/// <summary>
	/// No data in either direction. Only the call itself is carried.
	/// </summary>
	private static void CMatchController_RPCBlockSyncReady_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CMatchController_RPCBlockSyncReady_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[0];
		return l_objArray;
	}
	
	private static void CMatchController_RPCBlockSyncReady_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CMatchController_RPCBlockSyncReady_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		
		return l_returnObject;
	}

	
	
	/// <summary>
	/// Sends one string argument.
	/// </summary>
	private static void CGameState_ChangeStateRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		
		
	}
	
	/// <summary>
	/// Reads the single string back into slot 0.
	/// </summary>
	private static object[] CGameState_ChangeStateRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		

		return l_objArray;
	}
	
	/// <summary>
	/// No reply payload is written.
	/// </summary>
	private static void CGameState_ChangeStateRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CGameState_ChangeStateRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes an Int32 and then a string. Unlike CScoreboardState_InstantiateBuild below, there is
	/// no trailing bool.
	/// </summary>
	private static void CDMScoreboardState_InstantiateBuild_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		
		
	}
	
	/// <summary>
	/// Reads the int, then the string, in write order.
	/// </summary>
	private static object[] CDMScoreboardState_InstantiateBuild_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);

		return l_objArray;
	}
	
	/// <summary>
	/// Empty body, because this RPC returns nothing.
	/// </summary>
	private static void CDMScoreboardState_InstantiateBuild_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_InstantiateBuild_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Writes an Int32 followed by a bool, the same layout as __SyncSeatReady.
	/// </summary>
	private static void CDMScoreboardState_SetHeroReady_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		p_bs.WriteBool((bool)p_obj[1]);
		
		
	}
	
	/// <summary>
	/// Reads the Int32 and the bool in write order.
	/// </summary>
	private static object[] CDMScoreboardState_SetHeroReady_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = p_bs.ReadBool();

		return l_objArray;
	}
	
	private static void CDMScoreboardState_SetHeroReady_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_SetHeroReady_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	/// <summary>
	/// Sends only a bool.
	/// </summary>
	private static void CDMScoreboardState_SetDMReady_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteBool((bool)p_obj[0]);
		
		
	}
	
	/// <summary>
	/// Reads the single bool back into slot 0.
	/// </summary>
	private static object[] CDMScoreboardState_SetDMReady_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = p_bs.ReadBool();
		

		return l_objArray;
	}
	
	private static void CDMScoreboardState_SetDMReady_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_SetDMReady_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Slot 0 is written as a plain Int32, followed by a string. The enum type for slot 0 is
	/// restored only when reading.
	/// </summary>
	private static void CDMScoreboardState_Vote_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		
	}
	
	/// <summary>
	/// Reads slot 0 as an EVote, through an unchecked enum cast, and then the string. Swapping the
	/// two reads would misalign the stream.
	/// </summary>
	private static object[] CDMScoreboardState_Vote_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = (EVote)p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);

		return l_objArray;
	}
	
	private static void CDMScoreboardState_Vote_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_Vote_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Sends one string argument.
	/// </summary>
	private static void CDMScoreboardState_RemoveVoter_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		
		
		
	}
	
	/// <summary>
	/// Reads the single string into a one-slot array.
	/// </summary>
	private static object[] CDMScoreboardState_RemoveVoter_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[1];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		
		
		return l_objArray;
	}
	
	private static void CDMScoreboardState_RemoveVoter_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_RemoveVoter_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	/// <summary>
	/// Writes three strings and then a bool. Each string goes through CStaticSerializer, so the
	/// bool is placed only after all three strings.
	/// </summary>
	private static void CDMScoreboardState_SyncBlockResult_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		CStaticSerializer.SerializeString((string)p_obj[2],p_bs);
		p_bs.WriteBool((bool)p_obj[3]);
		
		
		
		
	}
	
	/// <summary>
	/// Reads the three strings in the same order they were written, then the bool, filling a
	/// four-slot array.
	/// </summary>
	private static object[] CDMScoreboardState_SyncBlockResult_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[4];
		
		l_objArray[0] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[2] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[3] = p_bs.ReadBool();
		
		
		return l_objArray;
	}
	
	/// <summary>
	/// No reply is written.
	/// </summary>
	private static void CDMScoreboardState_SyncBlockResult_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CDMScoreboardState_SyncBlockResult_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	
	/// <summary>
	/// Writes five arguments in order: Int32, string, Int32, Int32, bool. The reader below must
	/// take them in exactly this sequence.
	/// </summary>
	private static void CScoreboardState_SeatSeatProfileData_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		p_bs.WriteInt32((int)p_obj[2]);
		p_bs.WriteInt32((int)p_obj[3]);
		p_bs.WriteBool((bool)p_obj[4]);
		
		
	}
	
	/// <summary>
	/// Rebuilds all five slots in write order. Slots 0, 2 and 3 come back as boxed ints, slot 1 as
	/// a string and slot 4 as a boxed bool.
	/// </summary>
	private static object[] CScoreboardState_SeatSeatProfileData_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[5];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[2] = p_bs.ReadInt32();
		l_objArray[3] = p_bs.ReadInt32();
		l_objArray[4] = p_bs.ReadBool();
		

		return l_objArray;
	}
	
	/// <summary>
	/// Empty body, because no reply is sent.
	/// </summary>
	private static void CScoreboardState_SeatSeatProfileData_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CScoreboardState_SeatSeatProfileData_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	
	/// <summary>
	/// Writes an Int32, a string, and then a bool. It has one field more than
	/// CDMScoreboardState_InstantiateBuild, so the two layouts cannot be swapped.
	/// </summary>
	private static void CScoreboardState_InstantiateBuild_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeString((string)p_obj[1],p_bs);
		p_bs.WriteBool((bool)p_obj[2]);
		
		
	}
	
	/// <summary>
	/// Reads the int, the string and the bool in write order into a three-slot array.
	/// </summary>
	private static object[] CScoreboardState_InstantiateBuild_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[3];
		
		l_objArray[0] = p_bs.ReadInt32();
		l_objArray[1] = CStaticSerializer.DeserializeString(p_bs);
		l_objArray[2] = p_bs.ReadBool();
		

		return l_objArray;
	}
	
	private static void CScoreboardState_InstantiateBuild_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CScoreboardState_InstantiateBuild_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
	
	
	/// <summary>
	/// Both arguments are written as Int32 values. Unlike CDMScoreboardState_Vote, the second field
	/// is an int rather than a string.
	/// </summary>
	private static void CScoreboardState_SendVote_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		p_bs.WriteInt32((int)p_obj[1]);
		
		
	}
	
	/// <summary>
	/// Slot 0 is cast back to EVote and slot 1 stays a boxed int.
	/// </summary>
	private static object[] CScoreboardState_SendVote_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object[] l_objArray = new object[2];
		
		l_objArray[0] = (EVote)p_bs.ReadInt32();
		l_objArray[1] = p_bs.ReadInt32();
		

		return l_objArray;
	}
	
	/// <summary>
	/// No reply data is written. The matching reader returns null.
	/// </summary>
	private static void CScoreboardState_SendVote_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		
	}
	
	private static object CScoreboardState_SendVote_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
	{
		object l_returnObject = null;

		

		return l_returnObject;
	}

	
}

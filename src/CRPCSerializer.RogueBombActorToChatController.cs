/*
 * Converts the arguments and return values of networked remote calls to and from a
 * CCriticalBitStream, with one static function for each direction of each call. An argument writer
 * takes the caller's object[] in parameter order and writes each slot. Its matching reader must
 * read the same types in the same order and rebuild an array of the same length, or every later
 * field on the stream is misread. Bools, floats and ints go through the stream's own Write/Read
 * methods. Commands, chat messages and components go to CStaticSerializer along with the
 * NetworkViewID stack, which these functions pass on unchanged. Calls that return nothing write no
 * bits and read back null.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
public static partial class CRPCSerializer{
	/// <summary>
	/// The bomb actor's ExternalExecute result is sent as a single bool. Unboxing with (bool)
	/// throws InvalidCastException if the result is null or a boxed value of any other type.
	/// </summary>
	static void CRogueBombActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Reads exactly the one bool its writer emits and returns it boxed, so the caller has to cast
	/// the object back to bool.
	/// </summary>
	static object CRogueBombActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The scale factor is unboxed with (float), which needs exactly a boxed float. Passing 2 (a
	/// boxed int) or 2.0 (a boxed double) throws InvalidCastException; passing 2f is written as is.
	/// </summary>
	static void CRogueBombActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Rebuilds a one-slot argument array. A written 0.5f comes back as {0.5f}, matching the single
	/// slot the writer used.
	/// </summary>
	static object[] CRogueBombActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// Writes nothing because this call yields no value, and p_obj is ignored whatever it holds.
	/// </summary>
	static void CRogueBombActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Mirrors the empty writer: it consumes no bits and returns null, so the next read starts
	/// where this call's argument data ended.
	/// </summary>
	static object CRogueBombActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// Slot 0 is cast to CBaseCmd first, so any other type there throws before anything is written. The
/// upcast to CBaseDTO then selects the general DTO writer, which also receives the NetworkViewID
/// stack.
/// </summary>
static void CRogueCrateActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Reads through the general DTO reader and narrows the result to CBaseCmd. If the stream holds a
/// DTO of another type, the cast throws InvalidCastException.
/// </summary>
static object[] CRogueCrateActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The crate's command result uses the same one-bool encoding as the bomb actor's result.
	/// </summary>
	static void CRogueCrateActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Returns the bool boxed, exactly as the writer above unboxed it.
	/// </summary>
	static object CRogueCrateActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The crate's scale change carries one float and nothing else, so the reader below must stay a
	/// single ReadSingle for both ends to line up.
	/// </summary>
	static void CRogueCrateActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Allocates exactly one slot because the writer above fills only p_obj[0]; any extra slot
	/// would stay null.
	/// </summary>
	static object[] CRogueCrateActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No result bits are written for the crate's scale call.
	/// </summary>
	static void CRogueCrateActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Returns null without touching p_bs.
	/// </summary>
	static object CRogueCrateActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The decoy actor's command takes the same CBaseCmd-to-CBaseDTO route as the crate. A change to
/// that DTO format therefore affects every ExternalExecute pair in this class.
/// </summary>
static void CRogueDecoyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Pairs with the writer above. p_stack goes straight to CStaticSerializer and is not otherwise
/// read here.
/// </summary>
static object[] CRogueDecoyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The decoy's result is one bool, written with the stream's bool encoding.
	/// </summary>
	static void CRogueDecoyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Reads that one bool back; no other bits belong to this result.
	/// </summary>
	static object CRogueDecoyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// Same single-float layout as the other actors' scale calls. Only slot 0 is read, so any extra
	/// entries in p_obj are not sent.
	/// </summary>
	static void CRogueDecoyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Reads the float and boxes it into slot 0 of a fresh array.
	/// </summary>
	static object[] CRogueDecoyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// The decoy's scale call has no result to encode.
	/// </summary>
	static void CRogueDecoyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// A null result stands for "no value" and reads nothing from p_bs.
	/// </summary>
	static object CRogueDecoyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The sheep actor's command argument must be a CBaseCmd; a null slot passes the casts and reaches
/// the DTO writer as null.
/// </summary>
static void CSheepActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// The returned array always has one slot, holding whatever the DTO reader produced, narrowed to
/// CBaseCmd.
/// </summary>
static object[] CSheepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The sheep's command result must be a boxed bool, for the same unboxing reason as above.
	/// </summary>
	static void CSheepActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Returns the bool read from the stream.
	/// </summary>
	static object CSheepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// Writes the sheep's scale factor as one float.
	/// </summary>
	static void CSheepActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Reads that float back into a one-slot array.
	/// </summary>
	static object[] CSheepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No return value is written.
	/// </summary>
	static void CSheepActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// No return value is read, and null is handed back.
	/// </summary>
	static object CSheepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The black sheep's command uses the shared DTO writer. The writer and reader here must both use
/// SerializeCBaseDTO/DeserializeCBaseDTO, or the encoding will not match.
/// </summary>
static void CSheepBlackActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Narrows the DTO read from the stream to CBaseCmd.
/// </summary>
static object[] CSheepBlackActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// One bool result.
	/// </summary>
	static void CSheepBlackActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Returns the boxed bool.
	/// </summary>
	static object CSheepBlackActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The black sheep's scale factor must be a boxed float.
	/// </summary>
	static void CSheepBlackActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// One slot, one float, in the same order as written.
	/// </summary>
	static object[] CSheepBlackActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// Empty: this call writes no result bits.
	/// </summary>
	static void CSheepBlackActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Null result, with no bits consumed.
	/// </summary>
	static object CSheepBlackActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The fire sheep's command goes through the general DTO writer with the stack passed along.
/// </summary>
static void CSheepFireActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Reads the command back and narrows it to CBaseCmd.
/// </summary>
static object[] CSheepFireActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The result is one bool.
	/// </summary>
	static void CSheepFireActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Reads the one bool back.
	/// </summary>
	static object CSheepFireActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// Writes the scale factor with WriteSingle.
	/// </summary>
	static void CSheepFireActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Reads it with ReadSingle into slot 0.
	/// </summary>
	static object[] CSheepFireActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// Nothing is written for the result.
	/// </summary>
	static void CSheepFireActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Returns null for the missing result.
	/// </summary>
	static object CSheepFireActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The golden sheep's command follows the same cast chain: CBaseCmd first, then CBaseDTO.
/// </summary>
static void CSheepGoldenActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// The DTO is narrowed to CBaseCmd after reading.
/// </summary>
static object[] CSheepGoldenActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The bool result is unboxed here.
	/// </summary>
	static void CSheepGoldenActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// The bool result is boxed on read.
	/// </summary>
	static object CSheepGoldenActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// A single float argument.
	/// </summary>
	static void CSheepGoldenActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// The single float argument is read back.
	/// </summary>
	static object[] CSheepGoldenActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No result bits.
	/// </summary>
	static void CSheepGoldenActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Returns null and leaves the stream unread.
	/// </summary>
	static object CSheepGoldenActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The holy sheep's command is written as a DTO.
/// </summary>
static void CSheepHolyActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// The command comes back as a CBaseCmd, and the read throws if the DTO type differs.
/// </summary>
static object[] CSheepHolyActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The result is one bool.
	/// </summary>
	static void CSheepHolyActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Reads the one bool.
	/// </summary>
	static object CSheepHolyActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The scale factor is written as a float.
	/// </summary>
	static void CSheepHolyActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// Rebuilds {factor}.
	/// </summary>
	static object[] CSheepHolyActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// Nothing is written.
	/// </summary>
	static void CSheepHolyActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Nothing is read.
	/// </summary>
	static object CSheepHolyActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// Same DTO route for this actor's command.
/// </summary>
static void CSheepSheepActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// One slot, filled by the DTO reader.
/// </summary>
static object[] CSheepSheepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The bool result is written.
	/// </summary>
	static void CSheepSheepActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// The bool result is read back.
	/// </summary>
	static object CSheepSheepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The float factor is written.
	/// </summary>
	static void CSheepSheepActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// The float factor is read back.
	/// </summary>
	static object[] CSheepSheepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No result.
	/// </summary>
	static void CSheepSheepActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// A null result.
	/// </summary>
	static object CSheepSheepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The turret sheep's command is written through SerializeCBaseDTO.
/// </summary>
static void CSheepTurretActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Read back and narrowed to CBaseCmd.
/// </summary>
static object[] CSheepTurretActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// One bool result.
	/// </summary>
	static void CSheepTurretActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Boxed on return.
	/// </summary>
	static object CSheepTurretActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// One float argument.
	/// </summary>
	static void CSheepTurretActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// One slot on read.
	/// </summary>
	static object[] CSheepTurretActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No bits for the result.
	/// </summary>
	static void CSheepTurretActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	static object CSheepTurretActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
	/// <summary>
	/// Takes no arguments, so nothing is written; p_obj is never accessed and may be empty or even
	/// null without effect.
	/// </summary>
	static void CSpawnerActor_ActivateGunRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	static object[] CSpawnerActor_ActivateGunRPC_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		// Returns a zero-length array rather than null, so code that counts or loops over the
		// arguments sees an empty list.
		object[] l_ret = new object[0];
		return l_ret;
	}
	/// <summary>
	/// No result either, so a call to this method puts no bits on the stream at all.
	/// </summary>
	static void CSpawnerActor_ActivateGunRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	static object CSpawnerActor_ActivateGunRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		// Null marks the absent result.
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The spawner's command is sent as a DTO, the same as for the other actors.
/// </summary>
static void CSpawnerActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Read back as a CBaseCmd.
/// </summary>
static object[] CSpawnerActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The spawner's command result is one bool.
	/// </summary>
	static void CSpawnerActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// Reads that bool back.
	/// </summary>
	static object CSpawnerActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The scale factor is unboxed as float.
	/// </summary>
	static void CSpawnerActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// One float is read into one slot.
	/// </summary>
	static object[] CSpawnerActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// Nothing is written.
	/// </summary>
	static void CSpawnerActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Nothing is read.
	/// </summary>
	static object CSpawnerActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The tower watcher's command uses the shared DTO writer.
/// </summary>
static void CTowerWatcherActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Narrowed back to CBaseCmd.
/// </summary>
static object[] CTowerWatcherActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// The bool result is written.
	/// </summary>
	static void CTowerWatcherActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// The bool result is read.
	/// </summary>
	static object CTowerWatcherActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// The float factor is written.
	/// </summary>
	static void CTowerWatcherActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// The float factor is read.
	/// </summary>
	static object[] CTowerWatcherActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No result.
	/// </summary>
	static void CTowerWatcherActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// A null result.
	/// </summary>
	static object CTowerWatcherActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
	/// <summary>
	/// Writes three parameters in order: the int, then the spider component, then the actor
	/// component. The reader below must read them in this same order.
	/// </summary>
	static void CWebActor_WebStuff_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		// The integer comes first, as a plain Int32.
		p_bs.WriteInt32((int)p_obj[0]);
		// Slot 1 is cast to CSpiderActor before being widened to CCriticalComponent, so any other
		// actor type here throws. The component itself is encoded by CStaticSerializer.
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent) (CSpiderActor)p_obj[1], p_bs, p_stack);
		// Slot 2 accepts any CActor and uses the same component writer.
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent) (CActor)p_obj[2], p_bs, p_stack);
	}
	/// <summary>
	/// Rebuilds all three slots: a write of (5, s, t) reads back as {5, s, t}, with each component
	/// cast to its declared type.
	/// </summary>
	static object[] CWebActor_WebStuff_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[3];
		// The Int32 is read first, matching the writer's order.
		l_ret[0] = p_bs.ReadInt32();
		// Throws InvalidCastException if the component read back is not a CSpiderActor.
		l_ret[1] = (CSpiderActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		// Read last, because it was written last.
		l_ret[2] = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return l_ret;
	}
	/// <summary>
	/// WebStuff returns nothing, so no bits follow the three arguments.
	/// </summary>
	static void CWebActor_WebStuff_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	static object CWebActor_WebStuff_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		// Returns null for the absent result.
		object l_ret = null;
		return l_ret;
	}
/// <summary>
/// The web actor's command is sent as a DTO.
/// </summary>
static void CWebActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CBaseCmd)p_obj[0], p_bs, p_stack);
}
/// <summary>
/// Read back as a CBaseCmd.
/// </summary>
static object[] CWebActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
	object[] l_ret = new object[1];
	l_ret[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
	return l_ret;
}
	/// <summary>
	/// One bool result.
	/// </summary>
	static void CWebActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteBool((bool)p_obj);
	}
	/// <summary>
	/// The bool is boxed on return.
	/// </summary>
	static object CWebActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = p_bs.ReadBool();
		return l_ret;
	}
	/// <summary>
	/// One float argument.
	/// </summary>
	static void CWebActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		p_bs.WriteSingle((float)p_obj[0]);
	}
	/// <summary>
	/// One slot on read.
	/// </summary>
	static object[] CWebActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = p_bs.ReadSingle();
		return l_ret;
	}
	/// <summary>
	/// No bits for the result.
	/// </summary>
	static void CWebActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
	/// <summary>
	/// Returns null.
	/// </summary>
	static object CWebActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object l_ret = null;
		return l_ret;
	}
	/// <summary>
	/// The chat message is cast to CChatMessage, then sent through the general DTO writer, the same
	/// way as the commands above.
	/// </summary>
	static void CChatController_GetMsgRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO) (CChatMessage) p_obj[0], p_bs, p_stack);
	}
	/// <summary>
	/// Reads a DTO and narrows it to CChatMessage; a different DTO type on the stream throws
	/// InvalidCastException.
	/// </summary>
	static object[] CChatController_GetMsgRPC_Deserialization(CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		object[] l_ret = new object[1];
		l_ret[0] = (CChatMessage)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		return l_ret;
	}
	/// <summary>
	/// GetMsgRPC returns nothing, so no bits follow the message.
	/// </summary>
	static void CChatController_GetMsgRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack< NetworkViewID > p_stack){
		
	}
}

/*
 * Encodes and decodes the arguments and return values of remote calls on several actor, animation
 * and effect types, with a group of four static methods for each call. Each Serialization method
 * unboxes the argument array and writes it to the CCriticalBitStream in index order. The matching
 * Deserialization method reads the values back in that same order into an object array of the same
 * length, casting each one to the type the receiving method expects. The Return pair does the same
 * for the call's result: calls without a result write nothing and read back null, while
 * ExternalExecute carries one bool. Object references go through CStaticSerializer helpers that
 * also take the shared Stack<NetworkViewID>, so a change to the order or type on one side must be
 * mirrored on the other, or every later field is misread.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
public static partial class CRPCSerializer{

/// <summary>
/// Writes a Color followed by a float. The Color is widened to a Vector4 through Unity's implicit
/// conversion, which puts r, g, b and a into x, y, z and w. For example, Color(1,0,0,0.5) goes out
/// as Vector4(1,0,0,0.5), and then the float is written.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeVector4((Vector4)(Color)p_obj[0],p_bs);
p_bs.WriteSingle((Single)p_obj[1]);
}
/// <summary>
/// Reads the two values in the order they were written: the four-component vector first, then the
/// float.
/// </summary>
private static object[] CJezzWallSmallEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[2];
// Unity's implicit Vector4-to-Color conversion maps x, y, z and w back to r, g, b and a, so the
// receiver gets a Color and not a Vector4.
l_output[0]=(Color)CStaticSerializer.DeserializeVector4(p_bs);
l_output[1]=p_bs.ReadSingle();
return l_output;
}
/// <summary>
/// The call has no result, so nothing is written. ReturnDeserialization below must likewise read
/// nothing, or the two sides fall out of step.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
/// <summary>
/// Returns null without touching the stream, which matches the empty ReturnSerialization above.
/// </summary>
private static object CJezzWallSmallEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The only argument is one bool. Unboxing throws InvalidCastException if p_obj[0] is not a boxed
/// bool, and NullReferenceException if it is null.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCVanishMesh_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj[0]);
}
private static object[] CJezzWallSmallEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=p_bs.ReadBool();
return l_output;
}
private static void CJezzWallSmallEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CJezzWallSmallEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// This has the same one-bool layout as RPCVanishMesh, and its methods for the result are also
/// empty.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCReapearMesh_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj[0]);
}
private static object[] CJezzWallSmallEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=p_bs.ReadBool();
return l_output;
}
private static void CJezzWallSmallEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CJezzWallSmallEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The call takes no arguments, so nothing is written to the stream.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCBecameVisible_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CJezzWallSmallEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
// A zero-length array is returned, not null, so the receiver always gets an argument list, even an
// empty one.
object[] l_output = new object[0];
return l_output;
}
private static void CJezzWallSmallEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CJezzWallSmallEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// This call also has no arguments, with the same empty layout as RPCBecameVisible.
/// </summary>
private static void CJezzWallSmallEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CJezzWallSmallEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CJezzWallSmallEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CJezzWallSmallEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Writes an actor reference and then a Vector3. The cast through CActor means any argument that is
/// not an actor throws before anything is written.
/// </summary>
private static void CSnakeActor_ReleaseOnePlayer_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
// The stack is passed along with the stream, so the actor reference may be carried partly on
// p_stack and not only in p_bs.
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
CStaticSerializer.SerializeVector3((Vector3)p_obj[1],p_bs);
}
private static object[] CSnakeActor_ReleaseOnePlayer_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[2];
// The explicit cast lets a null pass through but throws InvalidCastException if the decoded
// component is not a CActor.
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
// The Vector3 is read after the actor, matching the write order.
l_output[1]=(Vector3)CStaticSerializer.DeserializeVector3(p_bs);
return l_output;
}
private static void CSnakeActor_ReleaseOnePlayer_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CSnakeActor_ReleaseOnePlayer_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Carries only an actor reference, using the same encoding as the first argument of
/// ReleaseOnePlayer.
/// </summary>
private static void CSnakeActor_BiteOnePlayer_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
}
private static object[] CSnakeActor_BiteOnePlayer_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
return l_output;
}
private static void CSnakeActor_BiteOnePlayer_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CSnakeActor_BiteOnePlayer_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The command is written as its CBaseDTO base type. The inner cast requires p_obj[0] to be a
/// CBaseCmd.
/// </summary>
private static void CSnakeActor_ExternalExecute_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0],p_bs,p_stack);
}
private static object[] CSnakeActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
// Narrows the decoded DTO back to CBaseCmd. A DTO of another type throws InvalidCastException
// here.
l_output[0]=(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs,p_stack);
return l_output;
}
/// <summary>
/// ExternalExecute returns a bool, so this is one of the few return pairs that writes data.
/// Unboxing a null result throws.
/// </summary>
private static void CSnakeActor_ExternalExecute_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj);
}
private static object CSnakeActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
// The bool is boxed back into an object, so the caller has to unbox it as bool.
object l_output=p_bs.ReadBool();
return l_output;
}
/// <summary>
/// One float. Unboxing needs a boxed Single exactly, so a double or int in p_obj[0] throws
/// InvalidCastException.
/// </summary>
private static void CSnakeActor_RPCMultiplyScale_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteSingle((Single)p_obj[0]);
}
private static object[] CSnakeActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=p_bs.ReadSingle();
return l_output;
}
private static void CSnakeActor_RPCMultiplyScale_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CSnakeActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Writes a string, then a float. The string goes through CStaticSerializer, while the float is
/// written directly to the stream.
/// </summary>
private static void CSnakeAnimationEngine_StopRPC_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
p_bs.WriteSingle((Single)p_obj[1]);
}
private static object[] CSnakeAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[2];
// The string is read first so that the stream is positioned at the float that follows it.
l_output[0]=(string)CStaticSerializer.DeserializeString(p_bs);
l_output[1]=p_bs.ReadSingle();
return l_output;
}
private static void CSnakeAnimationEngine_StopRPC_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CSnakeAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The layout is a string, a 32-bit integer, and two floats, in that order.
/// </summary>
private static void CSnakeAnimationEngine_PlayRpc_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeString((string)p_obj[0],p_bs);
// The second argument travels as a plain Int32. On the read side it is turned back into a
// PlayMode.
p_bs.WriteInt32((Int32)p_obj[1]);
p_bs.WriteSingle((Single)p_obj[2]);
p_bs.WriteSingle((Single)p_obj[3]);
}
private static object[] CSnakeAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[4];
l_output[0]=(string)CStaticSerializer.DeserializeString(p_bs);
// The integer is cast to PlayMode, so the receiver gets the enum type. For example, a 2 written
// here comes back as (PlayMode)2. The cast never checks whether the value is a defined member.
l_output[1]=(PlayMode)p_bs.ReadInt32();
// The two floats are read in written order. Swapping these lines would swap the values without any
// error.
l_output[2]=p_bs.ReadSingle();
l_output[3]=p_bs.ReadSingle();
return l_output;
}
private static void CSnakeAnimationEngine_PlayRpc_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CSnakeAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// This event call has no arguments, so it uses the same empty layout as RPCBecameVisible.
/// </summary>
private static void CBeholderCurseCreepActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderCurseCreepActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderCurseCreepActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderCurseCreepActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// This is the second no-argument event call for this actor, and it is encoded the same way.
/// </summary>
private static void CBeholderCurseCreepActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderCurseCreepActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderCurseCreepActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderCurseCreepActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Same command-and-bool layout as CSnakeActor_ExternalExecute: a CBaseCmd goes out as a DTO, and a
/// bool comes back.
/// </summary>
private static void CBeholderCurseCreepActor_ExternalExecute_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderCurseCreepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs,p_stack);
return l_output;
}
private static void CBeholderCurseCreepActor_ExternalExecute_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj);
}
private static object CBeholderCurseCreepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=p_bs.ReadBool();
return l_output;
}
/// <summary>
/// Same single-float layout as CSnakeActor_RPCMultiplyScale.
/// </summary>
private static void CBeholderCurseCreepActor_RPCMultiplyScale_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteSingle((Single)p_obj[0]);
}
private static object[] CBeholderCurseCreepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=p_bs.ReadSingle();
return l_output;
}
private static void CBeholderCurseCreepActor_RPCMultiplyScale_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderCurseCreepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Carries one actor reference, with the same encoding used by the CSnakeActor calls.
/// </summary>
private static void CBeholderRayOfCurse_SetStatus_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderRayOfCurse_SetStatus_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
return l_output;
}
private static void CBeholderRayOfCurse_SetStatus_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfCurse_SetStatus_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// Same layout as SetStatus: a single actor reference, and the call has no result.
/// </summary>
private static void CBeholderRayOfCurse_RemoveStatus_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderRayOfCurse_RemoveStatus_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
return l_output;
}
private static void CBeholderRayOfCurse_RemoveStatus_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfCurse_RemoveStatus_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The bool goes into the bit stream, but the Transform argument is sent as its owning GameObject.
/// </summary>
private static void CBeholderRayOfCurse_SetEnable_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj[0]);
// SerializeGameObject receives only p_stack, not p_bs, so this reference adds no bits to the
// stream. The read side must take it from the stack in the matching order.
CStaticSerializer.SerializeGameObject(((Component)(Transform)p_obj[1]).gameObject,p_stack);
}
private static object[] CBeholderRayOfCurse_SetEnable_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[2];
// The bool is read from the stream first, and the GameObject is then taken from the stack.
l_output[0]=p_bs.ReadBool();
// A GameObject has exactly one Transform, so taking .transform here mirrors the .gameObject step
// on the write side.
l_output[1]=CStaticSerializer.DeserializeGameObject(p_stack).transform;
return l_output;
}
private static void CBeholderRayOfCurse_SetEnable_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfCurse_SetEnable_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// This block repeats the CBeholderCurseCreepActor layouts for the same five calls: two empty event
/// calls, ExternalExecute, and RPCMultiplyScale.
/// </summary>
private static void CBeholderInvunerableCreepActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderInvunerableCreepActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderInvunerableCreepActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderInvunerableCreepActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
private static void CBeholderInvunerableCreepActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderInvunerableCreepActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderInvunerableCreepActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderInvunerableCreepActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// A command written as a DTO, with a bool as the result, as in the other ExternalExecute pairs.
/// </summary>
private static void CBeholderInvunerableCreepActor_ExternalExecute_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderInvunerableCreepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs,p_stack);
return l_output;
}
private static void CBeholderInvunerableCreepActor_ExternalExecute_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj);
}
private static object CBeholderInvunerableCreepActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=p_bs.ReadBool();
return l_output;
}
/// <summary>
/// One float, which must be boxed as a Single.
/// </summary>
private static void CBeholderInvunerableCreepActor_RPCMultiplyScale_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteSingle((Single)p_obj[0]);
}
private static object[] CBeholderInvunerableCreepActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=p_bs.ReadSingle();
return l_output;
}
private static void CBeholderInvunerableCreepActor_RPCMultiplyScale_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderInvunerableCreepActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The CBeholderRayOfAwesome methods repeat the CBeholderRayOfCurse layouts: SetStatus and
/// RemoveStatus carry one actor, and SetEnable carries a bool plus a Transform.
/// </summary>
private static void CBeholderRayOfAwesome_SetStatus_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderRayOfAwesome_SetStatus_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
return l_output;
}
private static void CBeholderRayOfAwesome_SetStatus_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfAwesome_SetStatus_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
private static void CBeholderRayOfAwesome_RemoveStatus_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderRayOfAwesome_RemoveStatus_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs,p_stack);
return l_output;
}
private static void CBeholderRayOfAwesome_RemoveStatus_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfAwesome_RemoveStatus_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The bool goes to the bit stream, and the Transform's GameObject goes to the stack only.
/// </summary>
private static void CBeholderRayOfAwesome_SetEnable_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj[0]);
CStaticSerializer.SerializeGameObject(((Component)(Transform)p_obj[1]).gameObject,p_stack);
}
private static object[] CBeholderRayOfAwesome_SetEnable_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[2];
l_output[0]=p_bs.ReadBool();
// This turns the GameObject from the stack back into its single Transform, matching the write
// side.
l_output[1]=CStaticSerializer.DeserializeGameObject(p_stack).transform;
return l_output;
}
private static void CBeholderRayOfAwesome_SetEnable_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRayOfAwesome_SetEnable_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The CBeholderRangedCreepActor calls use the same empty event layout as the other creep actors.
/// </summary>
private static void CBeholderRangedCreepActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderRangedCreepActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderRangedCreepActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRangedCreepActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
private static void CBeholderRangedCreepActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object[] CBeholderRangedCreepActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[0];
return l_output;
}
private static void CBeholderRangedCreepActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
}
private static object CBeholderRangedCreepActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object l_output=null;
return l_output;
}
/// <summary>
/// The command is sent through its DTO base type, so a non-command argument throws before anything
/// is written.
/// </summary>
private static void CBeholderRangedCreepActor_ExternalExecute_Serialization(object[] p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0],p_bs,p_stack);
}
private static object[] CBeholderRangedCreepActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
object[] l_output = new object[1];
l_output[0]=(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs,p_stack);
return l_output;
}
/// <summary>
/// Writes the bool result of ExternalExecute. A null or non-bool value throws when it is unboxed.
/// </summary>
private static void CBeholderRangedCreepActor_ExternalExecute_ReturnSerialization(object p_obj,CCriticalBitStream p_bs,Stack<NetworkViewID> p_stack){
p_bs.WriteBool((Boolean)p_obj);
}
}

/*
 * Converts the arguments and return values of remote calls to and from a CCriticalBitStream, with
 * one group of static methods per remote call. A Serialization method writes the boxed argument
 * array in a fixed order, and the matching Deserialization method reads the same fields back in
 * that same order into a new object array, so each pair must always change together. GameObjects
 * travel on the NetworkViewID stack instead of the bit stream, while numbers, strings, vectors and
 * flags go into the bit stream. ReturnSerialization and ReturnDeserialization carry the call's
 * result; only the build-player request here has one, and the others write nothing and read back
 * null.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CRPCSerializer
{
	/// <summary>
	/// Rebuilds the single GameObject argument from the NetworkViewID stack only, without reading
	/// the bit stream. A writer for this call has to push that one ID and put nothing in the
	/// stream, or later reads would fall out of step.
	/// </summary>
	private static object[] CEnchantWeaponVampire_RemoteApply_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeGameObject(p_stack)
		};
	}
	
	/// <summary>
	/// This call has no result, so nothing is written. The paired ReturnDeserialization below
	/// answers null without touching the stream or the stack.
	/// </summary>
	private static void CEnchantWeaponVampire_RemoteApply_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CEnchantWeaponVampire_RemoteApply_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// A null here stands for "no result". It is not a decoded value, because nothing was read.
		return null;
	}
	
	/// <summary>
	/// Wire order for this call is the command DTO, two actors, then a flag. Each slot of p_obj is
	/// cast to its declared parameter type before the base-type serializer sees it, so the array
	/// index equals the parameter position.
	/// </summary>
	private static void CDataGatherer_RPCCommandReceived_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Casting to CBaseCmd first makes an argument of the wrong type fail here with
		// InvalidCastException instead of being sent as some other DTO. A null reference passes
		// both casts unchanged.
		CStaticSerializer.SerializeCBaseDTO((CBaseDTO)((CBaseCmd)p_obj[0]), p_bs, p_stack);
		// Both actors go through the CCriticalComponent serializer, which is given both the stream
		// and the stack. Swapping this line with the next one would swap which actor the receiver
		// gets at index 1 and index 2.
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CActor)p_obj[1]), p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CActor)p_obj[2]), p_bs, p_stack);
		// Unboxing with (bool) throws NullReferenceException if the slot is null, and
		// InvalidCastException if the slot holds any type other than a boxed bool.
		p_bs.WriteBool((bool)p_obj[3]);
	}
	
	/// <summary>
	/// Reads in exactly the order written above. The downcasts to CBaseCmd and CActor restore the
	/// declared parameter types, and throw InvalidCastException if the decoded object is of an
	/// unrelated type.
	/// </summary>
	private static object[] CDataGatherer_RPCCommandReceived_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			(CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack),
			(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack),
			(CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack),
			p_bs.ReadBool()
		};
	}
	
	private static void CDataGatherer_RPCCommandReceived_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	/// <summary>
	/// Returns null because the call has no result; ReturnSerialization wrote nothing for it.
	/// </summary>
	private static object CDataGatherer_RPCCommandReceived_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// This call takes no arguments, so nothing is written and the stream and stack are left as
	/// they were.
	/// </summary>
	private static void CGameDirector_RPCRaiseBlackScreen_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CGameDirector_RPCRaiseBlackScreen_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Returns an empty array instead of null, so the caller still receives an argument list,
		// one of length zero.
		return new object[0];
	}
	
	private static void CGameDirector_RPCRaiseBlackScreen_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CGameDirector_RPCRaiseBlackScreen_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the position vector, then the integer. The reader below takes them in the same order.
	/// </summary>
	private static void CGameDirector___RequestToBuildPlayerRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
		// The (int) unbox needs a boxed Int32 exactly. A boxed long or short in slot 1 throws
		// InvalidCastException instead of being converted.
		p_bs.WriteInt32((int)p_obj[1]);
	}
	
	private static object[] CGameDirector___RequestToBuildPlayerRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeVector3(p_bs),
			p_bs.ReadInt32()
		};
	}
	
	/// <summary>
	/// This is the only return serializer here that writes anything. The CHeroActor result goes
	/// through the component serializer, so ReturnDeserialization below must read exactly one
	/// component back.
	/// </summary>
	private static void CGameDirector___RequestToBuildPlayerRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// The cast to CHeroActor rejects a result of another type before it is written. The
		// widening cast to CCriticalComponent then only selects the overload.
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CHeroActor)p_obj), p_bs, p_stack);
	}
	
	private static object CGameDirector___RequestToBuildPlayerRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Casts the decoded component back to CHeroActor. A null passes the cast, and a component
		// of another type throws.
		return (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
	}
	
	private static void CGameDirector_RPCSavePotionsCount_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CGameDirector_RPCSavePotionsCount_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Same empty-array convention as the other calls that take no arguments.
		return new object[0];
	}
	
	private static void CGameDirector_RPCSavePotionsCount_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CGameDirector_RPCSavePotionsCount_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Layout is the text, then the color as four floats through a Vector4, then three floats and a
	/// flag, six arguments in all.
	/// </summary>
	private static void CGameDirector_AnnouceTextRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		// Unity converts Color to Vector4 as r,g,b,a to x,y,z,w. For example, Color(1, 0.5, 0, 1)
		// is sent as (1, 0.5, 0, 1), and the reader's (Color) conversion rebuilds it unchanged.
		// The inner unbox still needs a boxed Color; a boxed Vector4 in slot 1 would throw.
		CStaticSerializer.SerializeVector4((Vector4)((Color)p_obj[1]), p_bs);
		// These three floats are told apart only by position. Reordering these writes without
		// reordering the reads would silently swap their values, because all three share one type.
		p_bs.WriteSingle((float)p_obj[2]);
		p_bs.WriteSingle((float)p_obj[3]);
		p_bs.WriteSingle((float)p_obj[4]);
		p_bs.WriteBool((bool)p_obj[5]);
	}
	
	private static object[] CGameDirector_AnnouceTextRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Each entry mirrors the write with the same index, so index 1 comes back as a Color and
		// indices 2 to 4 as floats.
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			(Color)CStaticSerializer.DeserializeVector4(p_bs),
			p_bs.ReadSingle(),
			p_bs.ReadSingle(),
			p_bs.ReadSingle(),
			p_bs.ReadBool()
		};
	}
	
	private static void CGameDirector_AnnouceTextRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CGameDirector_AnnouceTextRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The index and position go into the bit stream, and the GameObject goes onto the
	/// NetworkViewID stack. The two channels are separate objects, so only the order within each
	/// channel has to match the reader.
	/// </summary>
	private static void CPartySystem__Spawn_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
		// SerializeGameObject is given only the stack, so nothing for this argument lands in the
		// bit stream.
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[2], p_stack);
	}
	
	private static object[] CPartySystem__Spawn_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Reads the integer and vector from the stream, then pops the GameObject from the stack,
		// which matches the writer channel by channel.
		return new object[]
		{
			p_bs.ReadInt32(),
			CStaticSerializer.DeserializeVector3(p_bs),
			CStaticSerializer.DeserializeGameObject(p_stack)
		};
	}
	
	private static void CPartySystem__Spawn_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem__Spawn_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the integer first, then the hero component, and the reader mirrors this order.
	/// </summary>
	private static void CPartySystem_SetHero_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
		// A non-hero actor in slot 1 throws at the CHeroActor cast before anything for it is
		// written. The integer has already been written by then, so the stream is left partly
		// filled.
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CHeroActor)p_obj[1]), p_bs, p_stack);
	}
	
	private static object[] CPartySystem_SetHero_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadInt32(),
			(CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack)
		};
	}
	
	private static void CPartySystem_SetHero_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem_SetHero_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The only payload is one 32-bit integer.
	/// </summary>
	private static void CPartySystem_SpawnDropinPlayer_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
	}
	
	private static object[] CPartySystem_SpawnDropinPlayer_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadInt32()
		};
	}
	
	private static void CPartySystem_SpawnDropinPlayer_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem_SpawnDropinPlayer_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Another single-integer payload, written and read with the same Int32 calls.
	/// </summary>
	private static void CPartySystem_RPCChangeTicketsView_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteInt32((int)p_obj[0]);
	}
	
	private static object[] CPartySystem_RPCChangeTicketsView_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadInt32()
		};
	}
	
	private static void CPartySystem_RPCChangeTicketsView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem_RPCChangeTicketsView_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the hero component first, then the integer, which is the reverse of SetHero's order.
	/// Each reader follows only its own writer.
	/// </summary>
	private static void CPartySystem_RPCSpendTicket_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CHeroActor)p_obj[0]), p_bs, p_stack);
		p_bs.WriteInt32((int)p_obj[1]);
	}
	
	private static object[] CPartySystem_RPCSpendTicket_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			(CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack),
			p_bs.ReadInt32()
		};
	}
	
	private static void CPartySystem_RPCSpendTicket_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem_RPCSpendTicket_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The only payload is one Vector3, which goes through the bit stream and needs no stack entry.
	/// </summary>
	private static void CPartySystem_RPCSetCheckpoint_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CPartySystem_RPCSetCheckpoint_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CPartySystem_RPCSetCheckpoint_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CPartySystem_RPCSetCheckpoint_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the effect engine component, then the link name string.
	/// </summary>
	private static void CFxManager_PlayLinkRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CBaseEffectEngine)p_obj[0]), p_bs, p_stack);
		CStaticSerializer.SerializeString((string)p_obj[1], p_bs);
	}
	
	private static object[] CFxManager_PlayLinkRPC_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// Reads the component, then the string, and the cast back to CBaseEffectEngine throws if
		// the decoded component is of another type.
		return new object[]
		{
			(CBaseEffectEngine)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack),
			CStaticSerializer.DeserializeString(p_bs)
		};
	}
	
	private static void CFxManager_PlayLinkRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxManager_PlayLinkRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the name string, then the position vector, and both go into the bit stream.
	/// </summary>
	private static void CFxManager__RemotePlayPosition_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
	}
	
	private static object[] CFxManager__RemotePlayPosition_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CFxManager__RemotePlayPosition_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxManager__RemotePlayPosition_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The string goes into the bit stream and the GameObject onto the stack, the same split as
	/// _RemotePlayPosition except for the second argument's channel.
	/// </summary>
	private static void CFxManager__RemotePlayGameObject_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);
	}
	
	private static object[] CFxManager__RemotePlayGameObject_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			CStaticSerializer.DeserializeGameObject(p_stack)
		};
	}
	
	private static void CFxManager__RemotePlayGameObject_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxManager__RemotePlayGameObject_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The string comes before the component here, while PlayLinkRPC writes the component first.
	/// Keep each pair's own order when editing.
	/// </summary>
	private static void CFxSurrogate__SetEffectLink_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)((CBaseEffectEngine)p_obj[1]), p_bs, p_stack);
	}
	
	private static object[] CFxSurrogate__SetEffectLink_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			(CBaseEffectEngine)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack)
		};
	}
	
	private static void CFxSurrogate__SetEffectLink_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__SetEffectLink_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the string to the stream and the GameObject to the stack, like _RemotePlayGameObject.
	/// </summary>
	private static void CFxSurrogate__SetEffectGO_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[1], p_stack);
	}
	
	private static object[] CFxSurrogate__SetEffectGO_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			CStaticSerializer.DeserializeGameObject(p_stack)
		};
	}
	
	private static void CFxSurrogate__SetEffectGO_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__SetEffectGO_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes the string, then the Vector3, both to the bit stream.
	/// </summary>
	private static void CFxSurrogate__SetEffectPos_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeString((string)p_obj[0], p_bs);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
	}
	
	private static object[] CFxSurrogate__SetEffectPos_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeString(p_bs),
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CFxSurrogate__SetEffectPos_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__SetEffectPos_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Stop takes no arguments, so both directions leave the stream and the stack untouched.
	/// </summary>
	private static void CFxSurrogate__Stop_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object[] CFxSurrogate__Stop_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		// An empty array, not null, is the argument list for a call that takes no arguments.
		return new object[0];
	}
	
	private static void CFxSurrogate__Stop_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__Stop_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The only payload is one float. The (float) unbox needs a boxed Single, so a boxed double
	/// throws.
	/// </summary>
	private static void CFxSurrogate__SetIntensity_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}
	
	private static object[] CFxSurrogate__SetIntensity_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadSingle()
		};
	}
	
	private static void CFxSurrogate__SetIntensity_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__SetIntensity_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// This payload has the same single-float layout as _SetIntensity.
	/// </summary>
	private static void CFxSurrogate__FadeOut_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
	}
	
	private static object[] CFxSurrogate__FadeOut_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadSingle()
		};
	}
	
	private static void CFxSurrogate__FadeOut_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__FadeOut_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Two floats are read back in write order. Both are plain singles, so a swapped pair would go
	/// unnoticed at runtime.
	/// </summary>
	private static void CFxSurrogate__Fade_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CFxSurrogate__Fade_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadSingle(),
			p_bs.ReadSingle()
		};
	}
	
	private static void CFxSurrogate__Fade_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFxSurrogate__Fade_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// One Vector3 goes through the bit stream, with no stack use.
	/// </summary>
	private static void CBounceStraightLineMovement_RotateLocal_Y_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CBounceStraightLineMovement_RotateLocal_Y_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CBounceStraightLineMovement_RotateLocal_Y_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CBounceStraightLineMovement_RotateLocal_Y_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Two floats are written in slot order. The reader returns them at the same indices.
	/// </summary>
	private static void CBounceStraightLineMovement_RPCSetSpeedAndDistance_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
		p_bs.WriteSingle((float)p_obj[1]);
	}
	
	private static object[] CBounceStraightLineMovement_RPCSetSpeedAndDistance_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadSingle(),
			p_bs.ReadSingle()
		};
	}
	
	private static void CBounceStraightLineMovement_RPCSetSpeedAndDistance_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CBounceStraightLineMovement_RPCSetSpeedAndDistance_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Writes two floats and then a vector. The reader must consume eight bytes of floats before
	/// the vector only if WriteSingle writes four bytes each; either way it reads in this order.
	/// </summary>
	private static void CFloorBasedLineMovement_SetRangeSpeedForward_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		p_bs.WriteSingle((float)p_obj[0]);
		p_bs.WriteSingle((float)p_obj[1]);
		CStaticSerializer.SerializeVector3((Vector3)p_obj[2], p_bs);
	}
	
	private static object[] CFloorBasedLineMovement_SetRangeSpeedForward_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			p_bs.ReadSingle(),
			p_bs.ReadSingle(),
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CFloorBasedLineMovement_SetRangeSpeedForward_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFloorBasedLineMovement_SetRangeSpeedForward_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// This Stop, unlike CFxSurrogate's, carries one Vector3 argument.
	/// </summary>
	private static void CFloorBasedLineMovement_Stop_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CFloorBasedLineMovement_Stop_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CFloorBasedLineMovement_Stop_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CFloorBasedLineMovement_Stop_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// The only payload is one Vector3 in the bit stream.
	/// </summary>
	private static void CMoveToTarget__MoveToVector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
	}
	
	private static object[] CMoveToTarget__MoveToVector_Deserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return new object[]
		{
			CStaticSerializer.DeserializeVector3(p_bs)
		};
	}
	
	private static void CMoveToTarget__MoveToVector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
	}
	
	private static object CMoveToTarget__MoveToVector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		return null;
	}
	
	/// <summary>
	/// Only the stack receives the target GameObject, and this method never writes to the bit
	/// stream.
	/// </summary>
	private static void CMoveToTarget__MoveToGameObject_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<UnityEngine.NetworkViewID> p_stack)
	{
		CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
	}
}

/*
 * Maps a fixed set of message, command and helper types to numbered pairs of read and write
 * routines, and holds each of those routines by hand. The static constructor fills two Hashtables
 * with the same CDTODefinition per entry: one keyed by Type, one keyed by an Int16 index.
 * GetDefinitionByType and GetDefinitionByIndex are the only lookups, and the Hashtable indexer
 * yields null for a key it does not hold. Each write routine puts an object's fields onto a
 * CCriticalBitStream in a fixed order, passing component and GameObject references through a Stack
 * of NetworkViewID as well. Its matching read routine builds an instance without running
 * constructors and takes the fields back in that same order.
 */
using System;
using System.Collections;
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Object = System.Object;
/// <summary>
/// Static, so its two tables are built once per application domain, the first time any member is
/// touched. No instance state exists, and every routine below is a plain static method that the
/// definitions point at.
/// </summary>
public static class CDTOSerializer
{
    /// <summary>
    /// Runs once, before the first use of either lookup or either table. Hashtable.Add throws
    /// ArgumentException on a repeated key, so registering a type or an index twice makes this
    /// constructor fail, and every later access to the class then throws
    /// TypeInitializationException. When it finishes, the index table always holds exactly 103
    /// entries (1 through 103). The type table holds 100 plus however many of the last three nested
    /// types were found, so between 100 and 103.
    /// </summary>
    static CDTOSerializer()
	{
		// Type keys compare by exact runtime Type. A derived class never resolves to its base
		// class's entry, so each concrete class that is sent needs its own line here, even when
		// its layout matches another's.
		m_DTOTypeToDef = new Hashtable();
		// Index keys are stored boxed as Int16. A boxed Int32 with the same number does not equal
		// them, which is why every Add below casts its literal to short. For example,
		// GetDefinitionByIndex(7) boxes a short 7 and finds the entry, whereas an object holding
		// int 7 would find nothing.
		m_DTOIndexToDef = new Hashtable();
		{
			// The same CDTODefinition instance goes into both tables, so a lookup by type and a
			// lookup by its number return one object. The short given to the constructor and the
			// key used for m_DTOIndexToDef have to be kept equal by hand in every block.
			var l_def = new CDTODefinition((short)1, CAsyncResponse_Serialization, CAsyncResponse_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAsyncResponse), l_def);
			m_DTOIndexToDef.Add((short)1, l_def);
		}
		{
			var l_def = new CDTODefinition((short)2, CAsyncSuccessObject_Serialization, CAsyncSuccessObject_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAsyncSuccessObject), l_def);
			m_DTOIndexToDef.Add((short)2, l_def);
		}
		{
			var l_def = new CDTODefinition((short)3, CAsyncErrorObject_Serialization, CAsyncErrorObject_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAsyncErrorObject), l_def);
			m_DTOIndexToDef.Add((short)3, l_def);
		}
		{
			var l_def = new CDTODefinition((short)4, CGenericAsyncError_Serialization, CGenericAsyncError_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CGenericAsyncError), l_def);
			m_DTOIndexToDef.Add((short)4, l_def);
		}
		{
			var l_def = new CDTODefinition((short)5, CTimeOutError_Serialization, CTimeOutError_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CTimeOutError), l_def);
			m_DTOIndexToDef.Add((short)5, l_def);
		}
		{
			var l_def = new CDTODefinition((short)6, CAsyncExceptionError_Serialization, CAsyncExceptionError_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAsyncExceptionError), l_def);
			m_DTOIndexToDef.Add((short)6, l_def);
		}
		{
			// Looking up index 7 returns this definition, whose reader expects exactly an Int32
			// followed by a Bool. Both ends resolve numbers through this table, so they need the
			// same numbering.
			var l_def = new CDTODefinition((short)7, CAsyncNetworkConnectionObject_Serialization, CAsyncNetworkConnectionObject_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAsyncNetworkConnectionObject), l_def);
			m_DTOIndexToDef.Add((short)7, l_def);
		}
		{
			var l_def = new CDTODefinition((short)8, CChatMessage_Serialization, CChatMessage_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChatMessage), l_def);
			m_DTOIndexToDef.Add((short)8, l_def);
		}
		{
			var l_def = new CDTODefinition((short)9, CNotEveryoneReady_Serialization, CNotEveryoneReady_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CNotEveryoneReady), l_def);
			m_DTOIndexToDef.Add((short)9, l_def);
		}
		{
			var l_def = new CDTODefinition((short)10, RequestSeatBuildInstantiationReturn_Serialization, RequestSeatBuildInstantiationReturn_Deserialization);	
			m_DTOTypeToDef.Add(typeof(RequestSeatBuildInstantiationReturn), l_def);
			m_DTOIndexToDef.Add((short)10, l_def);
		}
		{
			var l_def = new CDTODefinition((short)11, CNotConnected_Serialization, CNotConnected_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CNotConnected), l_def);
			m_DTOIndexToDef.Add((short)11, l_def);
		}
		{
			var l_def = new CDTODefinition((short)12, CRemoteSeatObtained_Serialization, CRemoteSeatObtained_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRemoteSeatObtained), l_def);
			m_DTOIndexToDef.Add((short)12, l_def);
		}
		{
			var l_def = new CDTODefinition((short)13, CBuildResponse_Serialization, CBuildResponse_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBuildResponse), l_def);
			m_DTOIndexToDef.Add((short)13, l_def);
		}
		{
			var l_def = new CDTODefinition((short)14, CLevelToLoadObtained_Serialization, CLevelToLoadObtained_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CLevelToLoadObtained), l_def);
			m_DTOIndexToDef.Add((short)14, l_def);
		}
		{
			var l_def = new CDTODefinition((short)15, CMustBeClient_Serialization, CMustBeClient_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CMustBeClient), l_def);
			m_DTOIndexToDef.Add((short)15, l_def);
		}
		{
			var l_def = new CDTODefinition((short)16, CMustBeServer_Serialization, CMustBeServer_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CMustBeServer), l_def);
			m_DTOIndexToDef.Add((short)16, l_def);
		}
		{
			var l_def = new CDTODefinition((short)17, CRoomFull_Serialization, CRoomFull_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRoomFull), l_def);
			m_DTOIndexToDef.Add((short)17, l_def);
		}
		{
			// Indexes 18 through 94 are commands. Each of their write routines ends with the same
			// four values (m_source, m_critical, m_origin, m_converted), and 94 is CBaseCmd, which
			// is those four alone.
			var l_def = new CDTODefinition((short)18, CDMFreezeCmd_Serialization, CDMFreezeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CDMFreezeCmd), l_def);
			m_DTOIndexToDef.Add((short)18, l_def);
		}
		{
			var l_def = new CDTODefinition((short)19, CSheepTurretCmd_Serialization, CSheepTurretCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSheepTurretCmd), l_def);
			m_DTOIndexToDef.Add((short)19, l_def);
		}
		{
			var l_def = new CDTODefinition((short)20, CStatusDazeCmd_Serialization, CStatusDazeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CStatusDazeCmd), l_def);
			m_DTOIndexToDef.Add((short)20, l_def);
		}
		{
			var l_def = new CDTODefinition((short)21, CTurnOffAggressionCmd_Serialization, CTurnOffAggressionCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CTurnOffAggressionCmd), l_def);
			m_DTOIndexToDef.Add((short)21, l_def);
		}
		{
			var l_def = new CDTODefinition((short)22, CActorFreezeCmd_Serialization, CActorFreezeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CActorFreezeCmd), l_def);
			m_DTOIndexToDef.Add((short)22, l_def);
		}
		{
			var l_def = new CDTODefinition((short)23, CAddStatusInvisibleCmd_Serialization, CAddStatusInvisibleCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAddStatusInvisibleCmd), l_def);
			m_DTOIndexToDef.Add((short)23, l_def);
		}
		{
			var l_def = new CDTODefinition((short)24, CBackstabDamageCmd_Serialization, CBackstabDamageCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBackstabDamageCmd), l_def);
			m_DTOIndexToDef.Add((short)24, l_def);
		}
		{
			var l_def = new CDTODefinition((short)25, CBurnDamageAreaCmd_Serialization, CBurnDamageAreaCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBurnDamageAreaCmd), l_def);
			m_DTOIndexToDef.Add((short)25, l_def);
		}
		{
			var l_def = new CDTODefinition((short)26, CBurnDamageCmd_Serialization, CBurnDamageCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBurnDamageCmd), l_def);
			m_DTOIndexToDef.Add((short)26, l_def);
		}
		{
			var l_def = new CDTODefinition((short)27, CChangeAggroCmd_Serialization, CChangeAggroCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeAggroCmd), l_def);
			m_DTOIndexToDef.Add((short)27, l_def);
		}
		{
			var l_def = new CDTODefinition((short)28, CChangeArmorCmd_Serialization, CChangeArmorCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeArmorCmd), l_def);
			m_DTOIndexToDef.Add((short)28, l_def);
		}
		{
			var l_def = new CDTODefinition((short)29, CChangeCooldownByPercCmd_Serialization, CChangeCooldownByPercCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeCooldownByPercCmd), l_def);
			m_DTOIndexToDef.Add((short)29, l_def);
		}
		{
			var l_def = new CDTODefinition((short)30, CChangeCriticalStatusCmd_Serialization, CChangeCriticalStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeCriticalStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)30, l_def);
		}
		{
			var l_def = new CDTODefinition((short)31, CChangeDamageMultiplierCmd_Serialization, CChangeDamageMultiplierCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeDamageMultiplierCmd), l_def);
			m_DTOIndexToDef.Add((short)31, l_def);
		}
		{
			var l_def = new CDTODefinition((short)32, CClearChangeLifePerSecondsCmd_Serialization, CClearChangeLifePerSecondsCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CClearChangeLifePerSecondsCmd), l_def);
			m_DTOIndexToDef.Add((short)32, l_def);
		}
		{
			var l_def = new CDTODefinition((short)33, CClearCooldownStatusCmd_Serialization, CClearCooldownStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CClearCooldownStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)33, l_def);
		}
		{
			var l_def = new CDTODefinition((short)34, CClearDamageMultiplerCmd_Serialization, CClearDamageMultiplerCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CClearDamageMultiplerCmd), l_def);
			m_DTOIndexToDef.Add((short)34, l_def);
		}
		{
			var l_def = new CDTODefinition((short)35, CClearSlowCmd_Serialization, CClearSlowCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CClearSlowCmd), l_def);
			m_DTOIndexToDef.Add((short)35, l_def);
		}
		{
			var l_def = new CDTODefinition((short)36, CClearSoftPushStatusCmd_Serialization, CClearSoftPushStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CClearSoftPushStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)36, l_def);
		}
		{
			var l_def = new CDTODefinition((short)37, CConfusionStatusCmd_Serialization, CConfusionStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CConfusionStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)37, l_def);
		}
		{
			var l_def = new CDTODefinition((short)38, CDamageCmd_Serialization, CDamageCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CDamageCmd), l_def);
			m_DTOIndexToDef.Add((short)38, l_def);
		}
		{
			var l_def = new CDTODefinition((short)39, CDamageFromAreaCmd_Serialization, CDamageFromAreaCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CDamageFromAreaCmd), l_def);
			m_DTOIndexToDef.Add((short)39, l_def);
		}
		{
			var l_def = new CDTODefinition((short)40, CDamageOverTimeCmd_Serialization, CDamageOverTimeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CDamageOverTimeCmd), l_def);
			m_DTOIndexToDef.Add((short)40, l_def);
		}
		{
			var l_def = new CDTODefinition((short)41, CDesignDeathCmd_Serialization, CDesignDeathCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CDesignDeathCmd), l_def);
			m_DTOIndexToDef.Add((short)41, l_def);
		}
		{
			var l_def = new CDTODefinition((short)42, CEmbarkCmd_Serialization, CEmbarkCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CEmbarkCmd), l_def);
			m_DTOIndexToDef.Add((short)42, l_def);
		}
		{
			var l_def = new CDTODefinition((short)43, CExpelRidersCmd_Serialization, CExpelRidersCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CExpelRidersCmd), l_def);
			m_DTOIndexToDef.Add((short)43, l_def);
		}
		{
			var l_def = new CDTODefinition((short)44, CHealCmd_Serialization, CHealCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHealCmd), l_def);
			m_DTOIndexToDef.Add((short)44, l_def);
		}
		{
			var l_def = new CDTODefinition((short)45, CHealOverTimeCmd_Serialization, CHealOverTimeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHealOverTimeCmd), l_def);
			m_DTOIndexToDef.Add((short)45, l_def);
		}
		{
			var l_def = new CDTODefinition((short)46, CInteractCmd_Serialization, CInteractCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CInteractCmd), l_def);
			m_DTOIndexToDef.Add((short)46, l_def);
		}
		{
			var l_def = new CDTODefinition((short)47, CInvulnerableStatusCmd_Serialization, CInvulnerableStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CInvulnerableStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)47, l_def);
		}
		{
			var l_def = new CDTODefinition((short)48, CLifeStealCmd_Serialization, CLifeStealCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CLifeStealCmd), l_def);
			m_DTOIndexToDef.Add((short)48, l_def);
		}
		{
			var l_def = new CDTODefinition((short)49, CObfuscatedStatusCmd_Serialization, CObfuscatedStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CObfuscatedStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)49, l_def);
		}
		{
			var l_def = new CDTODefinition((short)50, CParentOnLocator_Serialization, CParentOnLocator_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CParentOnLocator), l_def);
			m_DTOIndexToDef.Add((short)50, l_def);
		}
		{
			var l_def = new CDTODefinition((short)51, CPolymorphStatusCmd_Serialization, CPolymorphStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CPolymorphStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)51, l_def);
		}
		{
			var l_def = new CDTODefinition((short)52, CPushCmd_Serialization, CPushCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CPushCmd), l_def);
			m_DTOIndexToDef.Add((short)52, l_def);
		}
		{
			var l_def = new CDTODefinition((short)53, CReleaseActorCmd_Serialization, CReleaseActorCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CReleaseActorCmd), l_def);
			m_DTOIndexToDef.Add((short)53, l_def);
		}
		{
			var l_def = new CDTODefinition((short)54, CRemoveInvunerableStatusCmd_Serialization, CRemoveInvunerableStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRemoveInvunerableStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)54, l_def);
		}
		{
			var l_def = new CDTODefinition((short)55, CRemoveStunCmd_Serialization, CRemoveStunCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRemoveStunCmd), l_def);
			m_DTOIndexToDef.Add((short)55, l_def);
		}
		{
			var l_def = new CDTODefinition((short)56, CRemoveTimeWarpCmd_Serialization, CRemoveTimeWarpCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRemoveTimeWarpCmd), l_def);
			m_DTOIndexToDef.Add((short)56, l_def);
		}
		{
			var l_def = new CDTODefinition((short)57, CReviveCmd_Serialization, CReviveCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CReviveCmd), l_def);
			m_DTOIndexToDef.Add((short)57, l_def);
		}
		{
			var l_def = new CDTODefinition((short)58, CSetPositionCmd_Serialization, CSetPositionCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSetPositionCmd), l_def);
			m_DTOIndexToDef.Add((short)58, l_def);
		}
		{
			var l_def = new CDTODefinition((short)59, CSlowAreaCmd_Serialization, CSlowAreaCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSlowAreaCmd), l_def);
			m_DTOIndexToDef.Add((short)59, l_def);
		}
		{
			var l_def = new CDTODefinition((short)60, CSlowCmd_Serialization, CSlowCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSlowCmd), l_def);
			m_DTOIndexToDef.Add((short)60, l_def);
		}
		{
			var l_def = new CDTODefinition((short)61, CStatusCmd_Serialization, CStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)61, l_def);
		}
		{
			var l_def = new CDTODefinition((short)62, CStopActorCmd_Serialization, CStopActorCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CStopActorCmd), l_def);
			m_DTOIndexToDef.Add((short)62, l_def);
		}
		{
			var l_def = new CDTODefinition((short)63, CStunCmd_Serialization, CStunCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CStunCmd), l_def);
			m_DTOIndexToDef.Add((short)63, l_def);
		}
		{
			var l_def = new CDTODefinition((short)64, CSwipePotionCmd_Serialization, CSwipePotionCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSwipePotionCmd), l_def);
			m_DTOIndexToDef.Add((short)64, l_def);
		}
		{
			var l_def = new CDTODefinition((short)65, CTimeWarpCmd_Serialization, CTimeWarpCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CTimeWarpCmd), l_def);
			m_DTOIndexToDef.Add((short)65, l_def);
		}
		{
			var l_def = new CDTODefinition((short)66, CWebCmd_Serialization, CWebCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CWebCmd), l_def);
			m_DTOIndexToDef.Add((short)66, l_def);
		}
		{
			var l_def = new CDTODefinition((short)67, CWindZoneCmd_Serialization, CWindZoneCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CWindZoneCmd), l_def);
			m_DTOIndexToDef.Add((short)67, l_def);
		}
		{
			var l_def = new CDTODefinition((short)68, CAssassinDamageCmd_Serialization, CAssassinDamageCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CAssassinDamageCmd), l_def);
			m_DTOIndexToDef.Add((short)68, l_def);
		}
		{
			var l_def = new CDTODefinition((short)69, CInvulnerableOnRollCmd_Serialization, CInvulnerableOnRollCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CInvulnerableOnRollCmd), l_def);
			m_DTOIndexToDef.Add((short)69, l_def);
		}
		{
			var l_def = new CDTODefinition((short)70, CChangeGoldMultiplierCmd_Serialization, CChangeGoldMultiplierCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeGoldMultiplierCmd), l_def);
			m_DTOIndexToDef.Add((short)70, l_def);
		}
		{
			var l_def = new CDTODefinition((short)71, CChangeHitResistanceCmd_Serialization, CChangeHitResistanceCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeHitResistanceCmd), l_def);
			m_DTOIndexToDef.Add((short)71, l_def);
		}
		{
			var l_def = new CDTODefinition((short)72, CChangeSuperCountCmd_Serialization, CChangeSuperCountCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeSuperCountCmd), l_def);
			m_DTOIndexToDef.Add((short)72, l_def);
		}
		{
			var l_def = new CDTODefinition((short)73, CChangeSuperCountMaxCmd_Serialization, CChangeSuperCountMaxCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CChangeSuperCountMaxCmd), l_def);
			m_DTOIndexToDef.Add((short)73, l_def);
		}
		{
			var l_def = new CDTODefinition((short)74, CCupCollisionCmd_Serialization, CCupCollisionCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CCupCollisionCmd), l_def);
			m_DTOIndexToDef.Add((short)74, l_def);
		}
		{
			var l_def = new CDTODefinition((short)75, CFailRaisePlayerCmd_Serialization, CFailRaisePlayerCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CFailRaisePlayerCmd), l_def);
			m_DTOIndexToDef.Add((short)75, l_def);
		}
		{
			var l_def = new CDTODefinition((short)76, CInstantNextCooldownCmd_Serialization, CInstantNextCooldownCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CInstantNextCooldownCmd), l_def);
			m_DTOIndexToDef.Add((short)76, l_def);
		}
		{
			var l_def = new CDTODefinition((short)77, CRaisePlayerCmd_Serialization, CRaisePlayerCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRaisePlayerCmd), l_def);
			m_DTOIndexToDef.Add((short)77, l_def);
		}
		{
			var l_def = new CDTODefinition((short)78, CReloadSheepTurretCmd_Serialization, CReloadSheepTurretCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CReloadSheepTurretCmd), l_def);
			m_DTOIndexToDef.Add((short)78, l_def);
		}
		{
			var l_def = new CDTODefinition((short)79, CRideInCmd_Serialization, CRideInCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRideInCmd), l_def);
			m_DTOIndexToDef.Add((short)79, l_def);
		}
		{
			var l_def = new CDTODefinition((short)80, CRideOutCmd_Serialization, CRideOutCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRideOutCmd), l_def);
			m_DTOIndexToDef.Add((short)80, l_def);
		}
		{
			var l_def = new CDTODefinition((short)81, CShieldBreakCmd_Serialization, CShieldBreakCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CShieldBreakCmd), l_def);
			m_DTOIndexToDef.Add((short)81, l_def);
		}
		{
			var l_def = new CDTODefinition((short)82, CStartRaiseCmd_Serialization, CStartRaiseCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CStartRaiseCmd), l_def);
			m_DTOIndexToDef.Add((short)82, l_def);
		}
		{
			var l_def = new CDTODefinition((short)83, CGrabMeCmd_Serialization, CGrabMeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CGrabMeCmd), l_def);
			m_DTOIndexToDef.Add((short)83, l_def);
		}
		{
			var l_def = new CDTODefinition((short)84, CHolyOrbCmd_Serialization, CHolyOrbCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHolyOrbCmd), l_def);
			m_DTOIndexToDef.Add((short)84, l_def);
		}
		{
			var l_def = new CDTODefinition((short)85, CIceCubeCmd_Serialization, CIceCubeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CIceCubeCmd), l_def);
			m_DTOIndexToDef.Add((short)85, l_def);
		}
		{
			var l_def = new CDTODefinition((short)86, CBackstabCmd_Serialization, CBackstabCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBackstabCmd), l_def);
			m_DTOIndexToDef.Add((short)86, l_def);
		}
		{
			var l_def = new CDTODefinition((short)87, CCurseStatusCmd_Serialization, CCurseStatusCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CCurseStatusCmd), l_def);
			m_DTOIndexToDef.Add((short)87, l_def);
		}
		{
			var l_def = new CDTODefinition((short)88, CExplosiveShotCmd_Serialization, CExplosiveShotCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CExplosiveShotCmd), l_def);
			m_DTOIndexToDef.Add((short)88, l_def);
		}
		{
			var l_def = new CDTODefinition((short)89, CExplosiveTagCmd_Serialization, CExplosiveTagCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CExplosiveTagCmd), l_def);
			m_DTOIndexToDef.Add((short)89, l_def);
		}
		{
			var l_def = new CDTODefinition((short)90, CRogueBombCmd_Serialization, CRogueBombCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRogueBombCmd), l_def);
			m_DTOIndexToDef.Add((short)90, l_def);
		}
		{
			var l_def = new CDTODefinition((short)91, CRogueHolyBombCmd_Serialization, CRogueHolyBombCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CRogueHolyBombCmd), l_def);
			m_DTOIndexToDef.Add((short)91, l_def);
		}
		{
			var l_def = new CDTODefinition((short)92, CHolyStrikeCmd_Serialization, CHolyStrikeCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHolyStrikeCmd), l_def);
			m_DTOIndexToDef.Add((short)92, l_def);
		}
		{
			var l_def = new CDTODefinition((short)93, CWarriorTauntCmd_Serialization, CWarriorTauntCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CWarriorTauntCmd), l_def);
			m_DTOIndexToDef.Add((short)93, l_def);
		}
		{
			// CBaseCmd gets its own index even though its four fields form the trailing block of
			// every command routine. A plain CBaseCmd object therefore round-trips only those four
			// values.
			var l_def = new CDTODefinition((short)94, CBaseCmd_Serialization, CBaseCmd_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CBaseCmd), l_def);
			m_DTOIndexToDef.Add((short)94, l_def);
		}
		{
			// Indexes 95 and 99 are types that commands below embed as nested objects through
			// SerializeCBaseDTO: CHitInflictInfo in several damage commands and CVehicleState in
			// CEmbarkCmd. None of 95 to 100 carries the command tail.
			var l_def = new CDTODefinition((short)95, CHitInflictInfo_Serialization, CHitInflictInfo_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHitInflictInfo), l_def);
			m_DTOIndexToDef.Add((short)95, l_def);
		}
		{
			var l_def = new CDTODefinition((short)96, CHitResistanceInfo_Serialization, CHitResistanceInfo_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CHitResistanceInfo), l_def);
			m_DTOIndexToDef.Add((short)96, l_def);
		}
		{
			var l_def = new CDTODefinition((short)97, CLifeVehicleState_Serialization, CLifeVehicleState_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CLifeVehicleState), l_def);
			m_DTOIndexToDef.Add((short)97, l_def);
		}
		{
			var l_def = new CDTODefinition((short)98, CSheepTurretVehicleState_Serialization, CSheepTurretVehicleState_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CSheepTurretVehicleState), l_def);
			m_DTOIndexToDef.Add((short)98, l_def);
		}
		{
			var l_def = new CDTODefinition((short)99, CVehicleState_Serialization, CVehicleState_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CVehicleState), l_def);
			m_DTOIndexToDef.Add((short)99, l_def);
		}
		{
			// CVoiceEvent, at 100, is the last entry registered under a directly named type. The
			// three after it are looked up by reflection.
			var l_def = new CDTODefinition((short)100, CVoiceEvent_Serialization, CVoiceEvent_Deserialization);	
			m_DTOTypeToDef.Add(typeof(CVoiceEvent), l_def);
			m_DTOIndexToDef.Add((short)100, l_def);
		}
		{
			// The last three entries register nested types inside skill classes, found by their
			// exact nested names through reflection. Type.GetType with a bare name only searches
			// the calling assembly and mscorlib. The names are those one compiler gives its closure
			// classes; where the outer class or the nested name is missing (another compiler names
			// closures otherwise), the type entry is left out so the other registrations still
			// load, and such a closure is then not found by GetDefinitionByType.
			var l_def = new CDTODefinition((short)101, _OnDeploy_c__AnonStorey16E_Serialization, _OnDeploy_c__AnonStorey16E_Deserialization);	
			// GetNestedType is given both Public and NonPublic flags, so it finds the nested class
			// whatever its accessibility. With Public alone, a private nested class would come
			// back null and be skipped.
			Type l_type = Type.GetType("CSkillMindFlayerRay")?.GetNestedType("<OnDeploy>c__AnonStorey16E", BindingFlags.Public | BindingFlags.NonPublic);
			if (l_type != null) m_DTOTypeToDef.Add(l_type, l_def);
			// The index entry is added whether or not the type was found.
			// GetDefinitionByIndex(101) therefore still returns a definition, and its reader
			// resolves the nested type again on its own when called.
			m_DTOIndexToDef.Add((short)101, l_def);
		}
		{
			var l_def = new CDTODefinition((short)102, _Awake_c__AnonStorey16F_Serialization, _Awake_c__AnonStorey16F_Deserialization);	
			Type l_type = Type.GetType("CSkillHolyStrike")?.GetNestedType("<Awake>c__AnonStorey16F", BindingFlags.Public | BindingFlags.NonPublic);
			if (l_type != null) m_DTOTypeToDef.Add(l_type, l_def);
			m_DTOIndexToDef.Add((short)102, l_def);
		}
		{
			var l_def = new CDTODefinition((short)103, _SetGameObjectPosition_c__AnonStorey1CA_Serialization, _SetGameObjectPosition_c__AnonStorey1CA_Deserialization);	
			Type l_type = Type.GetType("CDMSpellSwapPlayersPosition")?.GetNestedType("<SetGameObjectPosition>c__AnonStorey1CA", BindingFlags.Public | BindingFlags.NonPublic);
			if (l_type != null) m_DTOTypeToDef.Add(l_type, l_def);
			m_DTOIndexToDef.Add((short)103, l_def);
		}
	}
	/// <summary>
	/// Looks the exact runtime Type up in m_DTOTypeToDef. A null p_type makes the Hashtable indexer
	/// throw ArgumentNullException. An unregistered type, including a subclass of a registered one,
	/// finds no entry, and the indexer returns null instead of throwing.
	/// </summary>
	public static CDTODefinition GetDefinitionByType(Type p_type)
	{
		CDTODefinition l_result = (CDTODefinition)m_DTOTypeToDef[p_type];
		return l_result;
	}
	/// <summary>
	/// p_index is boxed as Int16 on its way into the Hashtable, which matches the short keys the
	/// constructor stored. Numbers outside 1–103, including 0 and negatives, find no entry, so the
	/// indexer returns null.
	/// </summary>
	public static CDTODefinition GetDefinitionByIndex(Int16 p_index)
	{
		CDTODefinition l_result = (CDTODefinition)m_DTOIndexToDef[p_index];
		return l_result;
	}
	/// <summary>
	/// Public and static, and filled only by the static constructor. Code elsewhere can read or
	/// alter it directly, and any change is seen by every later GetDefinitionByType call.
	/// </summary>
	public static Hashtable m_DTOTypeToDef;
	/// <summary>
	/// Index-keyed twin of m_DTOTypeToDef. It holds the same definition objects, keyed by boxed
	/// Int16 values 1 through 103.
	/// </summary>
	public static Hashtable m_DTOIndexToDef;
	/// <summary>
	/// Casts and writes nothing, since CAsyncResponse has no fields on the wire. The cast throws
	/// InvalidCastException if another kind of object is handed to this definition; a null passes
	/// it untouched.
	/// </summary>
	static void CAsyncResponse_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncResponse l_obj = (CAsyncResponse)p_obj;
	}
	/// <summary>
	/// GetUninitializedObject creates the instance without calling any constructor or field
	/// initializer, so every field is zero or null. Nothing is read, which leaves p_bs where the
	/// empty write left it.
	/// </summary>
	static Object CAsyncResponse_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncResponse l_obj = (CAsyncResponse)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAsyncResponse));
		return l_obj;
	}
	/// <summary>
	/// Zero-field message like CAsyncResponse. Both sides touch p_bs zero times, so they stay in
	/// step trivially.
	/// </summary>
	static void CAsyncSuccessObject_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncSuccessObject l_obj = (CAsyncSuccessObject)p_obj;
	}
	/// <summary>
	/// Any state a CAsyncSuccessObject constructor would set up is missing on the receiver, because
	/// the instance is built uninitialized and no field is read back.
	/// </summary>
	static Object CAsyncSuccessObject_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncSuccessObject l_obj = (CAsyncSuccessObject)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAsyncSuccessObject));
		return l_obj;
	}
	/// <summary>
	/// Another empty pair. A field added to CAsyncErrorObject keeps its default on the receiver
	/// until a write here and a read at the same position in the reader below are both added.
	/// </summary>
	static void CAsyncErrorObject_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncErrorObject l_obj = (CAsyncErrorObject)p_obj;
	}
	/// <summary>
	/// Returns a CAsyncErrorObject with every field at its default value.
	/// </summary>
	static Object CAsyncErrorObject_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncErrorObject l_obj = (CAsyncErrorObject)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAsyncErrorObject));
		return l_obj;
	}
	/// <summary>
	/// Writes m_msg through CStaticSerializer.SerializeString. How null or empty text is encoded is
	/// left to that helper, so the reader must consume it with the matching DeserializeString.
	/// </summary>
	static void CGenericAsyncError_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CGenericAsyncError l_obj = (CGenericAsyncError)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_msg, p_bs);
	}
	static Object CGenericAsyncError_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CGenericAsyncError l_obj = (CGenericAsyncError)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CGenericAsyncError));
		// Reads the one string slot the writer filled and stores it over the null that the
		// uninitialized object held.
		l_obj.m_msg = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// No fields are written; the message conveys nothing beyond its own type.
	/// </summary>
	static void CTimeOutError_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTimeOutError l_obj = (CTimeOutError)p_obj;
	}
	/// <summary>
	/// Built uninitialized and returned with nothing read.
	/// </summary>
	static Object CTimeOutError_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTimeOutError l_obj = (CTimeOutError)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CTimeOutError));
		return l_obj;
	}
	/// <summary>
	/// Sends only m_exceptionText, one string, so the receiver gets the text but no exception
	/// object or stack information.
	/// </summary>
	static void CAsyncExceptionError_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncExceptionError l_obj = (CAsyncExceptionError)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_exceptionText, p_bs);
	}
	static Object CAsyncExceptionError_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Restores m_exceptionText from the single string the writer put on p_bs.
		CAsyncExceptionError l_obj = (CAsyncExceptionError)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAsyncExceptionError));
		l_obj.m_exceptionText = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// m_NCE is an enum, written as its Int32 value, followed by the m_timeOut flag. The reader
	/// expects exactly Int32 then Bool in that order.
	/// </summary>
	static void CAsyncNetworkConnectionObject_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncNetworkConnectionObject l_obj = (CAsyncNetworkConnectionObject)p_obj;
		p_bs.WriteInt32((Int32)l_obj.m_NCE);
		p_bs.WriteBool(l_obj.m_timeOut);
	}
	static Object CAsyncNetworkConnectionObject_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAsyncNetworkConnectionObject l_obj = (CAsyncNetworkConnectionObject)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAsyncNetworkConnectionObject));
		// Casting the Int32 back to NetworkConnectionError does no range check. A number with no
		// named member still becomes an enum value instead of failing.
		l_obj.m_NCE = (NetworkConnectionError)p_bs.ReadInt32();
		l_obj.m_timeOut = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Writes the text, then the color as a Vector4. Unity converts Color to Vector4 component by
	/// component, so red (1,0,0,1) goes out as x=1, y=0, z=0, w=1.
	/// </summary>
	static void CChatMessage_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChatMessage l_obj = (CChatMessage)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_msgString, p_bs);
		CStaticSerializer.SerializeVector4(l_obj.m_color, p_bs);
	}
	static Object CChatMessage_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChatMessage l_obj = (CChatMessage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChatMessage));
		l_obj.m_msgString = CStaticSerializer.DeserializeString(p_bs);
		// The explicit conversion maps x, y, z, w back to r, g, b, a, so the color arrives in the
		// same channel order it left.
		l_obj.m_color = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
		return l_obj;
	}
	/// <summary>
	/// Empty pair: the message carries no fields.
	/// </summary>
	static void CNotEveryoneReady_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CNotEveryoneReady l_obj = (CNotEveryoneReady)p_obj;
	}
	static Object CNotEveryoneReady_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Nothing is read, and every field stays at its default.
		CNotEveryoneReady l_obj = (CNotEveryoneReady)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CNotEveryoneReady));
		return l_obj;
	}
	/// <summary>
	/// The hero is a component reference, so it goes through SerializeCCriticalComponent, which
	/// receives both p_bs and p_stack. The hero object is not copied field by field here.
	/// </summary>
	static void RequestSeatBuildInstantiationReturn_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		RequestSeatBuildInstantiationReturn l_obj = (RequestSeatBuildInstantiationReturn)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_hero, p_bs, p_stack);
	}
	static Object RequestSeatBuildInstantiationReturn_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		RequestSeatBuildInstantiationReturn l_obj = (RequestSeatBuildInstantiationReturn)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(RequestSeatBuildInstantiationReturn));
		// The cast to CHeroActor throws InvalidCastException if the resolved component is of
		// another type; a null result passes through.
		l_obj.m_hero = (CHeroActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		return l_obj;
	}
	/// <summary>
	/// Empty pair: no fields on the wire.
	/// </summary>
	static void CNotConnected_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CNotConnected l_obj = (CNotConnected)p_obj;
	}
	static Object CNotConnected_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CNotConnected l_obj = (CNotConnected)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CNotConnected));
		return l_obj;
	}
	/// <summary>
	/// m_remoteSit travels as one Int32, so the reader consumes exactly one Int32 to rebuild it.
	/// </summary>
	static void CRemoteSeatObtained_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoteSeatObtained l_obj = (CRemoteSeatObtained)p_obj;
		p_bs.WriteInt32(l_obj.m_remoteSit);
	}
	static Object CRemoteSeatObtained_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoteSeatObtained l_obj = (CRemoteSeatObtained)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRemoteSeatObtained));
		l_obj.m_remoteSit = p_bs.ReadInt32();
		return l_obj;
	}
	/// <summary>
	/// One string, m_build, and nothing else.
	/// </summary>
	static void CBuildResponse_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBuildResponse l_obj = (CBuildResponse)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_build, p_bs);
	}
	static Object CBuildResponse_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBuildResponse l_obj = (CBuildResponse)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBuildResponse));
		// Reads back the single string written for m_build.
		l_obj.m_build = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// One string, m_levelName, and nothing else.
	/// </summary>
	static void CLevelToLoadObtained_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLevelToLoadObtained l_obj = (CLevelToLoadObtained)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_levelName, p_bs);
	}
	static Object CLevelToLoadObtained_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLevelToLoadObtained l_obj = (CLevelToLoadObtained)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CLevelToLoadObtained));
		// Restores m_levelName from the one string slot.
		l_obj.m_levelName = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// Empty pair, like CMustBeServer and CRoomFull after it.
	/// </summary>
	static void CMustBeClient_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CMustBeClient l_obj = (CMustBeClient)p_obj;
	}
	static Object CMustBeClient_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CMustBeClient l_obj = (CMustBeClient)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CMustBeClient));
		return l_obj;
	}
	/// <summary>
	/// No fields are written or read.
	/// </summary>
	static void CMustBeServer_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CMustBeServer l_obj = (CMustBeServer)p_obj;
	}
	static Object CMustBeServer_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CMustBeServer l_obj = (CMustBeServer)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CMustBeServer));
		return l_obj;
	}
	/// <summary>
	/// No fields are written or read.
	/// </summary>
	static void CRoomFull_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRoomFull l_obj = (CRoomFull)p_obj;
	}
	static Object CRoomFull_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRoomFull l_obj = (CRoomFull)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRoomFull));
		return l_obj;
	}
	/// <summary>
	/// Sets the layout used by every command routine below. The values particular to the command
	/// come first, then the same four fields in a fixed order: m_source as a component reference,
	/// m_critical, m_origin as a Vector3, and m_converted. Here the particular part is only
	/// m_duration, so the sequence is Single, component, Bool, Vector3, Bool.
	/// </summary>
	static void CDMFreezeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDMFreezeCmd l_obj = (CDMFreezeCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CDMFreezeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Reads in exactly the order written. Taking the Bool before the Single, for instance,
		// would misalign every value after it.
		CDMFreezeCmd l_obj = (CDMFreezeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDMFreezeCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		// m_source is cast to CActor. A component of another type throws InvalidCastException,
		// while a null reference stays null.
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// m_hitInflict goes through SerializeCBaseDTO, which also takes p_stack. The whole nested
	/// CHitInflictInfo (index 95) therefore sits between m_damage and the command tail in the
	/// stream.
	/// </summary>
	static void CSheepTurretCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSheepTurretCmd l_obj = (CSheepTurretCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hitInflict, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CSheepTurretCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSheepTurretCmd l_obj = (CSheepTurretCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSheepTurretCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		// The cast expects the nested object written above to come back as CHitInflictInfo.
		// Another registered type would throw InvalidCastException here.
		l_obj.m_hitInflict = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Two Singles, m_moveSpeedReduction then m_duration, come before the tail. Because both are
	/// floats, swapping them in one routine would not fail when read; it would silently exchange
	/// the two values.
	/// </summary>
	static void CStatusDazeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStatusDazeCmd l_obj = (CStatusDazeCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_moveSpeedReduction);
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CStatusDazeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStatusDazeCmd l_obj = (CStatusDazeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CStatusDazeCmd));
		// Reads the two Singles in the writer's order, speed reduction first.
		l_obj.m_moveSpeedReduction = p_bs.ReadSingle();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// m_duration (Single) and m_isPermanent (Bool) come before the tail. Both are always sent,
	/// whatever the flag holds.
	/// </summary>
	static void CTurnOffAggressionCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTurnOffAggressionCmd l_obj = (CTurnOffAggressionCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CTurnOffAggressionCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTurnOffAggressionCmd l_obj = (CTurnOffAggressionCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CTurnOffAggressionCmd));
		// The Single must be read before the Bool, mirroring the writer.
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Has nothing of its own on the wire: only the four-field tail, the same layout as CBaseCmd.
	/// </summary>
	static void CActorFreezeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CActorFreezeCmd l_obj = (CActorFreezeCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CActorFreezeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Any other field of CActorFreezeCmd is not read and stays at its default.
		CActorFreezeCmd l_obj = (CActorFreezeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CActorFreezeCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends two Singles, m_timeToVanish then m_duration, then m_isPermanent, then the tail. Only
	/// the match with the reader below fixes the order of the two Singles.
	/// </summary>
	static void CAddStatusInvisibleCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAddStatusInvisibleCmd l_obj = (CAddStatusInvisibleCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_timeToVanish);
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CAddStatusInvisibleCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAddStatusInvisibleCmd l_obj = (CAddStatusInvisibleCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAddStatusInvisibleCmd));
		// m_timeToVanish comes first, as written.
		l_obj.m_timeToVanish = p_bs.ReadSingle();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only. Any other field of CBackstabDamageCmd is not sent and stays at its default on the
	/// receiver.
	/// </summary>
	static void CBackstabDamageCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBackstabDamageCmd l_obj = (CBackstabDamageCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CBackstabDamageCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBackstabDamageCmd l_obj = (CBackstabDamageCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBackstabDamageCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Order: m_radius as Single, m_damagePerHalfSecond as Int32, m_duration as Single, m_layer as
	/// Int32, then the tail. The reader below repeats the same alternation of Single and Int32.
	/// </summary>
	static void CBurnDamageAreaCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBurnDamageAreaCmd l_obj = (CBurnDamageAreaCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_radius);
		p_bs.WriteInt32(l_obj.m_damagePerHalfSecond);
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteInt32(l_obj.m_layer);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CBurnDamageAreaCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBurnDamageAreaCmd l_obj = (CBurnDamageAreaCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBurnDamageAreaCmd));
		l_obj.m_radius = p_bs.ReadSingle();
		l_obj.m_damagePerHalfSecond = p_bs.ReadInt32();
		l_obj.m_duration = p_bs.ReadSingle();
		// m_layer is a plain Int32 here, unlike the LayerMask fields further down, which are sent
		// through their value property.
		l_obj.m_layer = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Like the area version without radius and layer: m_damageOverHalfSecond as Int32, then
	/// m_duration as Single.
	/// </summary>
	static void CBurnDamageCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBurnDamageCmd l_obj = (CBurnDamageCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damageOverHalfSecond);
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CBurnDamageCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBurnDamageCmd l_obj = (CBurnDamageCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBurnDamageCmd));
		// Int32 first, then Single, matching the writer.
		l_obj.m_damageOverHalfSecond = p_bs.ReadInt32();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// m_aggroChange then m_duration, both Singles, so their order rests only on this routine
	/// agreeing with its reader.
	/// </summary>
	static void CChangeAggroCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeAggroCmd l_obj = (CChangeAggroCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_aggroChange);
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeAggroCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeAggroCmd l_obj = (CChangeAggroCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeAggroCmd));
		l_obj.m_aggroChange = p_bs.ReadSingle();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends one Single, m_extraArmor, before the tail.
	/// </summary>
	static void CChangeArmorCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeArmorCmd l_obj = (CChangeArmorCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_extraArmor);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeArmorCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeArmorCmd l_obj = (CChangeArmorCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeArmorCmd));
		l_obj.m_extraArmor = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_perc as one Single. CChangeDamageMultiplierCmd and CChangeGoldMultiplierCmd use the
	/// same one-Single layout, so the values alone do not tell the three apart.
	/// </summary>
	static void CChangeCooldownByPercCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeCooldownByPercCmd l_obj = (CChangeCooldownByPercCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_perc);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeCooldownByPercCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeCooldownByPercCmd l_obj = (CChangeCooldownByPercCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeCooldownByPercCmd));
		l_obj.m_perc = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_duration and m_criticalBonus (both Single), then m_isPermanent. m_criticalBonus is
	/// separate from the tail's m_critical flag, which is written later as a Bool.
	/// </summary>
	static void CChangeCriticalStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeCriticalStatusCmd l_obj = (CChangeCriticalStatusCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteSingle(l_obj.m_criticalBonus);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeCriticalStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeCriticalStatusCmd l_obj = (CChangeCriticalStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeCriticalStatusCmd));
		// Two Singles, then a Bool, then the tail, as written.
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_criticalBonus = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_perc as a Single before the tail, the same shape as CChangeCooldownByPercCmd.
	/// </summary>
	static void CChangeDamageMultiplierCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeDamageMultiplierCmd l_obj = (CChangeDamageMultiplierCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_perc);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeDamageMultiplierCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeDamageMultiplierCmd l_obj = (CChangeDamageMultiplierCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeDamageMultiplierCmd));
		l_obj.m_perc = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only; there is nothing beyond the four shared fields.
	/// </summary>
	static void CClearChangeLifePerSecondsCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearChangeLifePerSecondsCmd l_obj = (CClearChangeLifePerSecondsCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CClearChangeLifePerSecondsCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearChangeLifePerSecondsCmd l_obj = (CClearChangeLifePerSecondsCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CClearChangeLifePerSecondsCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only; the receiver learns what to clear from the type alone.
	/// </summary>
	static void CClearCooldownStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearCooldownStatusCmd l_obj = (CClearCooldownStatusCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CClearCooldownStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearCooldownStatusCmd l_obj = (CClearCooldownStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CClearCooldownStatusCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only; it reads and writes the same four fields as CBaseCmd.
	/// </summary>
	static void CClearDamageMultiplerCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearDamageMultiplerCmd l_obj = (CClearDamageMultiplerCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CClearDamageMultiplerCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearDamageMultiplerCmd l_obj = (CClearDamageMultiplerCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CClearDamageMultiplerCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only: four writes here, four reads in the reader below.
	/// </summary>
	static void CClearSlowCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearSlowCmd l_obj = (CClearSlowCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CClearSlowCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearSlowCmd l_obj = (CClearSlowCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CClearSlowCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only, like the other clear commands above it.
	/// </summary>
	static void CClearSoftPushStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearSoftPushStatusCmd l_obj = (CClearSoftPushStatusCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CClearSoftPushStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CClearSoftPushStatusCmd l_obj = (CClearSoftPushStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CClearSoftPushStatusCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// m_duration then m_isPermanent, the same lead as CTurnOffAggressionCmd and
	/// CInvulnerableStatusCmd.
	/// </summary>
	static void CConfusionStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CConfusionStatusCmd l_obj = (CConfusionStatusCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CConfusionStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CConfusionStatusCmd l_obj = (CConfusionStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CConfusionStatusCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damage as Int32, the nested m_hitPercentage object, m_type as the Int32 of its enum,
	/// and m_useArmor as Bool, then the tail. The nested object is written in full at its position,
	/// so its four weights sit between m_damage and m_type.
	/// </summary>
	static void CDamageCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageCmd l_obj = (CDamageCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hitPercentage, p_bs, p_stack);
		p_bs.WriteInt32((Int32)l_obj.m_type);
		p_bs.WriteBool(l_obj.m_useArmor);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CDamageCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageCmd l_obj = (CDamageCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDamageCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		// The nested read has to come right after m_damage, before the enum. The result is cast to
		// CHitInflictInfo.
		l_obj.m_hitPercentage = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		// EDamageType is rebuilt from the raw Int32 with no check that the number names a member.
		l_obj.m_type = (EDamageType)p_bs.ReadInt32();
		l_obj.m_useArmor = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Same lead as CDamageCmd, plus the collider. The collider is sent as its GameObject through
	/// SerializeGameObject, which gets only p_stack, so none of it is written into p_bs. m_collider
	/// is dereferenced, so it has to be set before this runs.
	/// </summary>
	static void CDamageFromAreaCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageFromAreaCmd l_obj = (CDamageFromAreaCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hitPercentage, p_bs, p_stack);
		p_bs.WriteInt32((Int32)l_obj.m_type);
		p_bs.WriteBool(l_obj.m_useArmor);
		// This stack write sits between m_useArmor and m_source. m_source also uses p_stack, so
		// the reader must handle the two in this same relative order.
		CStaticSerializer.SerializeGameObject(l_obj.m_collider.gameObject, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CDamageFromAreaCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageFromAreaCmd l_obj = (CDamageFromAreaCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDamageFromAreaCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_hitPercentage = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_type = (EDamageType)p_bs.ReadInt32();
		l_obj.m_useArmor = p_bs.ReadBool();
		// Rebuilds m_collider as the collider property of the received GameObject. The receiver
		// holds whatever Collider that property returns for the object, which is null when none is
		// attached.
		l_obj.m_collider = CStaticSerializer.DeserializeGameObject(p_stack).collider;
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damagePerSecond as Int32, m_duration as Single and m_isPermanent as Bool before the
	/// tail.
	/// </summary>
	static void CDamageOverTimeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageOverTimeCmd l_obj = (CDamageOverTimeCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damagePerSecond);
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CDamageOverTimeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDamageOverTimeCmd l_obj = (CDamageOverTimeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDamageOverTimeCmd));
		// Reads Int32, Single and Bool in that order, as written.
		l_obj.m_damagePerSecond = p_bs.ReadInt32();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CDesignDeathCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDesignDeathCmd l_obj = (CDesignDeathCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CDesignDeathCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CDesignDeathCmd l_obj = (CDesignDeathCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CDesignDeathCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// The vehicle state goes first as a nested object. The reader casts whatever comes back to
	/// CVehicleState, so the object written must be one that cast accepts.
	/// </summary>
	static void CEmbarkCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CEmbarkCmd l_obj = (CEmbarkCmd)p_obj;
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_state, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CEmbarkCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CEmbarkCmd l_obj = (CEmbarkCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CEmbarkCmd));
		// The cast throws InvalidCastException if the nested object is of a type that is not a
		// CVehicleState; a null passes through.
		l_obj.m_state = (CVehicleState)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CExpelRidersCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExpelRidersCmd l_obj = (CExpelRidersCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CExpelRidersCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExpelRidersCmd l_obj = (CExpelRidersCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CExpelRidersCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_healPower as a single Int32 before the tail.
	/// </summary>
	static void CHealCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHealCmd l_obj = (CHealCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_healPower);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CHealCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHealCmd l_obj = (CHealCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHealCmd));
		l_obj.m_healPower = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_healPerSeconds as Int32, then m_duration, then m_isPermanent: the same shape as
	/// CDamageOverTimeCmd, read as Int32, Single, Bool.
	/// </summary>
	static void CHealOverTimeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHealOverTimeCmd l_obj = (CHealOverTimeCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_healPerSeconds);
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CHealOverTimeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHealOverTimeCmd l_obj = (CHealOverTimeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHealOverTimeCmd));
		l_obj.m_healPerSeconds = p_bs.ReadInt32();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CInteractCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInteractCmd l_obj = (CInteractCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CInteractCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInteractCmd l_obj = (CInteractCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CInteractCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_duration, then m_isPermanent, before the tail.
	/// </summary>
	static void CInvulnerableStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInvulnerableStatusCmd l_obj = (CInvulnerableStatusCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CInvulnerableStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInvulnerableStatusCmd l_obj = (CInvulnerableStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CInvulnerableStatusCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damage as Int32, then m_conversionRate as Single.
	/// </summary>
	static void CLifeStealCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLifeStealCmd l_obj = (CLifeStealCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteSingle(l_obj.m_conversionRate);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CLifeStealCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLifeStealCmd l_obj = (CLifeStealCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CLifeStealCmd));
		// Int32 first, then Single, matching the writer.
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_conversionRate = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Two Bools, m_toggle then m_isPermanent. Being the same kind, a swap would read without error
	/// but would exchange the two flags.
	/// </summary>
	static void CObfuscatedStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CObfuscatedStatusCmd l_obj = (CObfuscatedStatusCmd)p_obj;
		p_bs.WriteBool(l_obj.m_toggle);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CObfuscatedStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CObfuscatedStatusCmd l_obj = (CObfuscatedStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CObfuscatedStatusCmd));
		l_obj.m_toggle = p_bs.ReadBool();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// m_toParent goes out through p_stack only, as the collider does in CDamageFromAreaCmd.
	/// m_inParent is therefore the first value this routine puts into p_bs.
	/// </summary>
	static void CParentOnLocator_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CParentOnLocator l_obj = (CParentOnLocator)p_obj;
		CStaticSerializer.SerializeGameObject(l_obj.m_toParent, p_stack);
		p_bs.WriteBool(l_obj.m_inParent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CParentOnLocator_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CParentOnLocator l_obj = (CParentOnLocator)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CParentOnLocator));
		// The GameObject is taken from p_stack before any p_bs read, matching where the writer put
		// it.
		l_obj.m_toParent = CStaticSerializer.DeserializeGameObject(p_stack);
		l_obj.m_inParent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Three Singles (m_duration, m_slowPower, m_armorReduction), then m_isPermanent. With three
	/// like-typed values in a row, only the reader below fixes their order.
	/// </summary>
	static void CPolymorphStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CPolymorphStatusCmd l_obj = (CPolymorphStatusCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteSingle(l_obj.m_slowPower);
		p_bs.WriteSingle(l_obj.m_armorReduction);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CPolymorphStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CPolymorphStatusCmd l_obj = (CPolymorphStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CPolymorphStatusCmd));
		// The three Singles are read in duration, slow, armor order.
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_slowPower = p_bs.ReadSingle();
		l_obj.m_armorReduction = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends a lead of eight values: m_power and m_friction (Single), m_direction (Vector3), m_type
	/// (EPushHitType as Int32), m_reverse and m_propagate (Bool), m_damageOnColision (Int32) and
	/// m_stopOnHit (Bool). Then comes the tail, so this stream carries two Vector3s, direction and
	/// origin.
	/// </summary>
	static void CPushCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CPushCmd l_obj = (CPushCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_power);
		p_bs.WriteSingle(l_obj.m_friction);
		CStaticSerializer.SerializeVector3(l_obj.m_direction, p_bs);
		p_bs.WriteInt32((Int32)l_obj.m_type);
		p_bs.WriteBool(l_obj.m_reverse);
		p_bs.WriteBool(l_obj.m_propagate);
		p_bs.WriteInt32(l_obj.m_damageOnColision);
		p_bs.WriteBool(l_obj.m_stopOnHit);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CPushCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CPushCmd l_obj = (CPushCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CPushCmd));
		l_obj.m_power = p_bs.ReadSingle();
		l_obj.m_friction = p_bs.ReadSingle();
		l_obj.m_direction = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		// EPushHitType is rebuilt from its raw Int32, like the other enums in this class, with no
		// range check.
		l_obj.m_type = (EPushHitType)p_bs.ReadInt32();
		l_obj.m_reverse = p_bs.ReadBool();
		l_obj.m_propagate = p_bs.ReadBool();
		l_obj.m_damageOnColision = p_bs.ReadInt32();
		l_obj.m_stopOnHit = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CReleaseActorCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReleaseActorCmd l_obj = (CReleaseActorCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CReleaseActorCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReleaseActorCmd l_obj = (CReleaseActorCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CReleaseActorCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CRemoveInvunerableStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveInvunerableStatusCmd l_obj = (CRemoveInvunerableStatusCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRemoveInvunerableStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveInvunerableStatusCmd l_obj = (CRemoveInvunerableStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRemoveInvunerableStatusCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends the single flag m_isPermanent ahead of the tail.
	/// </summary>
	static void CRemoveStunCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveStunCmd l_obj = (CRemoveStunCmd)p_obj;
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRemoveStunCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveStunCmd l_obj = (CRemoveStunCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRemoveStunCmd));
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CRemoveTimeWarpCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveTimeWarpCmd l_obj = (CRemoveTimeWarpCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRemoveTimeWarpCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRemoveTimeWarpCmd l_obj = (CRemoveTimeWarpCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRemoveTimeWarpCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_life as Int32, then m_raised as Bool.
	/// </summary>
	static void CReviveCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReviveCmd l_obj = (CReviveCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_life);
		p_bs.WriteBool(l_obj.m_raised);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CReviveCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReviveCmd l_obj = (CReviveCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CReviveCmd));
		// Int32 then Bool, as written.
		l_obj.m_life = p_bs.ReadInt32();
		l_obj.m_raised = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends two Vector3s: m_position at the front, m_origin inside the tail. Both go through the
	/// same helper, so the reader tells them apart by position alone.
	/// </summary>
	static void CSetPositionCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSetPositionCmd l_obj = (CSetPositionCmd)p_obj;
		CStaticSerializer.SerializeVector3(l_obj.m_position, p_bs);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CSetPositionCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSetPositionCmd l_obj = (CSetPositionCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSetPositionCmd));
		// The first Vector3 read is m_position; the second, after the component and Bool, is
		// m_origin.
		l_obj.m_position = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_radius, m_slowPower and m_duration (Singles), then m_layer as Int32. It has the same
	/// outer shape as CBurnDamageAreaCmd, except that the second value is a Single rather than an
	/// Int32, so the two readers are not interchangeable.
	/// </summary>
	static void CSlowAreaCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSlowAreaCmd l_obj = (CSlowAreaCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_radius);
		p_bs.WriteSingle(l_obj.m_slowPower);
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteInt32(l_obj.m_layer);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CSlowAreaCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSlowAreaCmd l_obj = (CSlowAreaCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSlowAreaCmd));
		l_obj.m_radius = p_bs.ReadSingle();
		l_obj.m_slowPower = p_bs.ReadSingle();
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_layer = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_slowPower and m_slowDuration (Singles), then the Bools m_rollBlock and
	/// m_isPermanent.
	/// </summary>
	static void CSlowCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSlowCmd l_obj = (CSlowCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_slowPower);
		p_bs.WriteSingle(l_obj.m_slowDuration);
		p_bs.WriteBool(l_obj.m_rollBlock);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CSlowCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSlowCmd l_obj = (CSlowCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSlowCmd));
		// The two Bools are read in writer order, m_rollBlock first.
		l_obj.m_slowPower = p_bs.ReadSingle();
		l_obj.m_slowDuration = p_bs.ReadSingle();
		l_obj.m_rollBlock = p_bs.ReadBool();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_isPermanent plus the tail, the same layout as CRemoveStunCmd and
	/// CInvulnerableOnRollCmd.
	/// </summary>
	static void CStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStatusCmd l_obj = (CStatusCmd)p_obj;
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStatusCmd l_obj = (CStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CStatusCmd));
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_duration as its one value before the tail.
	/// </summary>
	static void CStopActorCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStopActorCmd l_obj = (CStopActorCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CStopActorCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStopActorCmd l_obj = (CStopActorCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CStopActorCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_stunTime as Single, m_rollEvade as Bool, m_type as Int32 and m_isPermanent as Bool,
	/// then the tail.
	/// </summary>
	static void CStunCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStunCmd l_obj = (CStunCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_stunTime);
		p_bs.WriteBool(l_obj.m_rollEvade);
		p_bs.WriteInt32((Int32)l_obj.m_type);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CStunCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStunCmd l_obj = (CStunCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CStunCmd));
		l_obj.m_stunTime = p_bs.ReadSingle();
		l_obj.m_rollEvade = p_bs.ReadBool();
		// m_type here is EDamageType, the same enum CDamageCmd uses, and it is restored without a
		// range check.
		l_obj.m_type = (EDamageType)p_bs.ReadInt32();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_potions and m_damage (Int32), the nested hit object, then m_type. Unlike CDamageCmd
	/// there is no m_useArmor between m_type and the tail.
	/// </summary>
	static void CSwipePotionCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSwipePotionCmd l_obj = (CSwipePotionCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_potions);
		p_bs.WriteInt32(l_obj.m_damage);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hitPercentage, p_bs, p_stack);
		p_bs.WriteInt32((Int32)l_obj.m_type);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CSwipePotionCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSwipePotionCmd l_obj = (CSwipePotionCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSwipePotionCmd));
		// m_potions is read first. Reading m_damage first would swap the two Int32s without any
		// error.
		l_obj.m_potions = p_bs.ReadInt32();
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_hitPercentage = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_type = (EDamageType)p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_timeWarpForce as one Single before the tail.
	/// </summary>
	static void CTimeWarpCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTimeWarpCmd l_obj = (CTimeWarpCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_timeWarpForce);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CTimeWarpCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CTimeWarpCmd l_obj = (CTimeWarpCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CTimeWarpCmd));
		l_obj.m_timeWarpForce = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_lifeTime, then m_isPermanent.
	/// </summary>
	static void CWebCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWebCmd l_obj = (CWebCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_lifeTime);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CWebCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWebCmd l_obj = (CWebCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CWebCmd));
		l_obj.m_lifeTime = p_bs.ReadSingle();
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_dueTime and m_power (Singles), m_direction (Vector3), then m_isPermanent.
	/// </summary>
	static void CWindZoneCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWindZoneCmd l_obj = (CWindZoneCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_dueTime);
		p_bs.WriteSingle(l_obj.m_power);
		CStaticSerializer.SerializeVector3(l_obj.m_direction, p_bs);
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CWindZoneCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWindZoneCmd l_obj = (CWindZoneCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CWindZoneCmd));
		// Two Singles, a Vector3, then a Bool, as the writer produced them.
		l_obj.m_dueTime = p_bs.ReadSingle();
		l_obj.m_power = p_bs.ReadSingle();
		l_obj.m_direction = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Embeds a complete CDamageCmd through SerializeCBaseDTO before its own values, so the stream
	/// holds two command tails. The sequence is the inner lead, the inner tail, the Single
	/// m_lifeThreshold, the Single m_extraDamage, then the outer tail.
	/// </summary>
	static void CAssassinDamageCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAssassinDamageCmd l_obj = (CAssassinDamageCmd)p_obj;
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_damageCmd, p_bs, p_stack);
		p_bs.WriteSingle(l_obj.m_lifeThreshold);
		p_bs.WriteSingle(l_obj.m_extraDamage);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CAssassinDamageCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CAssassinDamageCmd l_obj = (CAssassinDamageCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CAssassinDamageCmd));
		// The nested command must come back as a CDamageCmd, or the cast throws
		// InvalidCastException. Its own four trailing fields are consumed inside that nested read.
		l_obj.m_damageCmd = (CDamageCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_lifeThreshold = p_bs.ReadSingle();
		l_obj.m_extraDamage = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_isPermanent alone before the tail.
	/// </summary>
	static void CInvulnerableOnRollCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInvulnerableOnRollCmd l_obj = (CInvulnerableOnRollCmd)p_obj;
		p_bs.WriteBool(l_obj.m_isPermanent);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CInvulnerableOnRollCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInvulnerableOnRollCmd l_obj = (CInvulnerableOnRollCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CInvulnerableOnRollCmd));
		l_obj.m_isPermanent = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_perc as one Single, the same shape as the cooldown and damage multiplier commands.
	/// </summary>
	static void CChangeGoldMultiplierCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeGoldMultiplierCmd l_obj = (CChangeGoldMultiplierCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_perc);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeGoldMultiplierCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeGoldMultiplierCmd l_obj = (CChangeGoldMultiplierCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeGoldMultiplierCmd));
		l_obj.m_perc = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_lightRes, m_mediumRes and m_heavyRes as three Singles in light, medium, heavy order,
	/// the same order CHitResistanceInfo uses for its three values.
	/// </summary>
	static void CChangeHitResistanceCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeHitResistanceCmd l_obj = (CChangeHitResistanceCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_lightRes);
		p_bs.WriteSingle(l_obj.m_mediumRes);
		p_bs.WriteSingle(l_obj.m_heavyRes);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeHitResistanceCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeHitResistanceCmd l_obj = (CChangeHitResistanceCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeHitResistanceCmd));
		l_obj.m_lightRes = p_bs.ReadSingle();
		l_obj.m_mediumRes = p_bs.ReadSingle();
		l_obj.m_heavyRes = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_charges as a single Int32.
	/// </summary>
	static void CChangeSuperCountCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeSuperCountCmd l_obj = (CChangeSuperCountCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_charges);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeSuperCountCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeSuperCountCmd l_obj = (CChangeSuperCountCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeSuperCountCmd));
		l_obj.m_charges = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_howMuch as a single Int32, the same layout as CChangeSuperCountCmd.
	/// </summary>
	static void CChangeSuperCountMaxCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeSuperCountMaxCmd l_obj = (CChangeSuperCountMaxCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_howMuch);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CChangeSuperCountMaxCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CChangeSuperCountMaxCmd l_obj = (CChangeSuperCountMaxCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CChangeSuperCountMaxCmd));
		l_obj.m_howMuch = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damage as Int32, then m_intensity as the Int32 of EHitIntensity.
	/// </summary>
	static void CCupCollisionCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CCupCollisionCmd l_obj = (CCupCollisionCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32((Int32)l_obj.m_intensity);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CCupCollisionCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CCupCollisionCmd l_obj = (CCupCollisionCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CCupCollisionCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		// EHitIntensity is rebuilt from the raw Int32 without validation.
		l_obj.m_intensity = (EHitIntensity)p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CFailRaisePlayerCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CFailRaisePlayerCmd l_obj = (CFailRaisePlayerCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CFailRaisePlayerCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CFailRaisePlayerCmd l_obj = (CFailRaisePlayerCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CFailRaisePlayerCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CInstantNextCooldownCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInstantNextCooldownCmd l_obj = (CInstantNextCooldownCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CInstantNextCooldownCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CInstantNextCooldownCmd l_obj = (CInstantNextCooldownCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CInstantNextCooldownCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_life as Int32, the same lead as CReviveCmd but without the m_raised flag.
	/// </summary>
	static void CRaisePlayerCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRaisePlayerCmd l_obj = (CRaisePlayerCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_life);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRaisePlayerCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRaisePlayerCmd l_obj = (CRaisePlayerCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRaisePlayerCmd));
		l_obj.m_life = p_bs.ReadInt32();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CReloadSheepTurretCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReloadSheepTurretCmd l_obj = (CReloadSheepTurretCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CReloadSheepTurretCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CReloadSheepTurretCmd l_obj = (CReloadSheepTurretCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CReloadSheepTurretCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CRideInCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRideInCmd l_obj = (CRideInCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRideInCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRideInCmd l_obj = (CRideInCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRideInCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CRideOutCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRideOutCmd l_obj = (CRideOutCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRideOutCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRideOutCmd l_obj = (CRideOutCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRideOutCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Tail only.
	/// </summary>
	static void CShieldBreakCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CShieldBreakCmd l_obj = (CShieldBreakCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CShieldBreakCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CShieldBreakCmd l_obj = (CShieldBreakCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CShieldBreakCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends one Bool, m_work, ahead of the tail.
	/// </summary>
	static void CStartRaiseCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStartRaiseCmd l_obj = (CStartRaiseCmd)p_obj;
		p_bs.WriteBool(l_obj.m_work);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CStartRaiseCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CStartRaiseCmd l_obj = (CStartRaiseCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CStartRaiseCmd));
		l_obj.m_work = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends one Bool, m_success, ahead of the tail.
	/// </summary>
	static void CGrabMeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CGrabMeCmd l_obj = (CGrabMeCmd)p_obj;
		p_bs.WriteBool(l_obj.m_success);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CGrabMeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CGrabMeCmd l_obj = (CGrabMeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CGrabMeCmd));
		l_obj.m_success = p_bs.ReadBool();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_heal as Int32, then m_stunDuration as Single.
	/// </summary>
	static void CHolyOrbCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHolyOrbCmd l_obj = (CHolyOrbCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_heal);
		p_bs.WriteSingle(l_obj.m_stunDuration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CHolyOrbCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHolyOrbCmd l_obj = (CHolyOrbCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHolyOrbCmd));
		l_obj.m_heal = p_bs.ReadInt32();
		l_obj.m_stunDuration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_lifeTime as one Single before the tail.
	/// </summary>
	static void CIceCubeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CIceCubeCmd l_obj = (CIceCubeCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_lifeTime);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CIceCubeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CIceCubeCmd l_obj = (CIceCubeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CIceCubeCmd));
		l_obj.m_lifeTime = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_forward, then m_position, and the tail adds m_origin: three Vector3s in one stream,
	/// told apart only by order.
	/// </summary>
	static void CBackstabCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBackstabCmd l_obj = (CBackstabCmd)p_obj;
		CStaticSerializer.SerializeVector3(l_obj.m_forward, p_bs);
		CStaticSerializer.SerializeVector3(l_obj.m_position, p_bs);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CBackstabCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBackstabCmd l_obj = (CBackstabCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBackstabCmd));
		// m_forward is the first Vector3 and m_position the second; swapping these two reads would
		// exchange them silently.
		l_obj.m_forward = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_position = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_duration, then m_armorReduction, both Singles.
	/// </summary>
	static void CCurseStatusCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CCurseStatusCmd l_obj = (CCurseStatusCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		p_bs.WriteSingle(l_obj.m_armorReduction);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CCurseStatusCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CCurseStatusCmd l_obj = (CCurseStatusCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CCurseStatusCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_armorReduction = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_baseDamage, m_damage and m_maxKills (Int32), m_radius and m_clock (Single), and the
	/// layer mask as its Int32 value. Then come two nested CHitInflictInfo objects, m_hit before
	/// m_explosionHit, and finally the tail.
	/// </summary>
	static void CExplosiveShotCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExplosiveShotCmd l_obj = (CExplosiveShotCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_baseDamage);
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32(l_obj.m_maxKills);
		p_bs.WriteSingle(l_obj.m_radius);
		p_bs.WriteSingle(l_obj.m_clock);
		// The LayerMask goes out as its raw bit field. A mask covering layers 0 and 8 is sent as 1
		// + 256 = 257.
		p_bs.WriteInt32(l_obj.m_layers.value);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hit, p_bs, p_stack);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_explosionHit, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CExplosiveShotCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExplosiveShotCmd l_obj = (CExplosiveShotCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CExplosiveShotCmd));
		l_obj.m_baseDamage = p_bs.ReadInt32();
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_maxKills = p_bs.ReadInt32();
		l_obj.m_radius = p_bs.ReadSingle();
		l_obj.m_clock = p_bs.ReadSingle();
		// Resets the mask before assigning its bits. The field is already zero on an uninitialized
		// object, and because m_layers is a field, setting value writes directly into the object's
		// struct rather than into a copy.
		l_obj.m_layers = default(UnityEngine.LayerMask);
		l_obj.m_layers.value = p_bs.ReadInt32();
		l_obj.m_hit = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		// The two nested objects come back in write order, m_hit first, and both are cast to
		// CHitInflictInfo.
		l_obj.m_explosionHit = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Same as CExplosiveShotCmd without m_baseDamage and m_hit: m_damage, m_maxKills, m_radius,
	/// m_clock, the mask value, then m_explosionHit.
	/// </summary>
	static void CExplosiveTagCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExplosiveTagCmd l_obj = (CExplosiveTagCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32(l_obj.m_maxKills);
		p_bs.WriteSingle(l_obj.m_radius);
		p_bs.WriteSingle(l_obj.m_clock);
		p_bs.WriteInt32(l_obj.m_layers.value);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_explosionHit, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CExplosiveTagCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CExplosiveTagCmd l_obj = (CExplosiveTagCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CExplosiveTagCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_maxKills = p_bs.ReadInt32();
		l_obj.m_radius = p_bs.ReadSingle();
		l_obj.m_clock = p_bs.ReadSingle();
		l_obj.m_layers = default(UnityEngine.LayerMask);
		// The received Int32 becomes the mask bits unchanged; 0 selects no layers.
		l_obj.m_layers.value = p_bs.ReadInt32();
		l_obj.m_explosionHit = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damage and m_playerDamage (Int32), then the nested m_hit object.
	/// </summary>
	static void CRogueBombCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRogueBombCmd l_obj = (CRogueBombCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32(l_obj.m_playerDamage);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hit, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRogueBombCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRogueBombCmd l_obj = (CRogueBombCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRogueBombCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_playerDamage = p_bs.ReadInt32();
		l_obj.m_hit = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Differs from CRogueBombCmd only in that the second Int32 is m_playerHeal; the layout is
	/// otherwise identical.
	/// </summary>
	static void CRogueHolyBombCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRogueHolyBombCmd l_obj = (CRogueHolyBombCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32(l_obj.m_playerHeal);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_hit, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CRogueHolyBombCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CRogueHolyBombCmd l_obj = (CRogueHolyBombCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CRogueHolyBombCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_playerHeal = p_bs.ReadInt32();
		l_obj.m_hit = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_damage and m_heal (Int32), then the nested m_info object.
	/// </summary>
	static void CHolyStrikeCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHolyStrikeCmd l_obj = (CHolyStrikeCmd)p_obj;
		p_bs.WriteInt32(l_obj.m_damage);
		p_bs.WriteInt32(l_obj.m_heal);
		CStaticSerializer.SerializeCBaseDTO(l_obj.m_info, p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CHolyStrikeCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHolyStrikeCmd l_obj = (CHolyStrikeCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHolyStrikeCmd));
		l_obj.m_damage = p_bs.ReadInt32();
		l_obj.m_heal = p_bs.ReadInt32();
		l_obj.m_info = (CHitInflictInfo)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends m_duration as one Single before the tail.
	/// </summary>
	static void CWarriorTauntCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWarriorTauntCmd l_obj = (CWarriorTauntCmd)p_obj;
		p_bs.WriteSingle(l_obj.m_duration);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CWarriorTauntCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CWarriorTauntCmd l_obj = (CWarriorTauntCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CWarriorTauntCmd));
		l_obj.m_duration = p_bs.ReadSingle();
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// The four-field tail on its own. Each command routine above makes these same four calls last,
	/// in this order, so changing them here means changing them in each of those routines to keep
	/// the layouts consistent.
	/// </summary>
	static void CBaseCmd_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBaseCmd l_obj = (CBaseCmd)p_obj;
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_source, p_bs, p_stack);
		p_bs.WriteBool(l_obj.m_critical);
		CStaticSerializer.SerializeVector3(l_obj.m_origin, p_bs);
		p_bs.WriteBool(l_obj.m_converted);
	}
	static Object CBaseCmd_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CBaseCmd l_obj = (CBaseCmd)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CBaseCmd));
		l_obj.m_source = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_critical = p_bs.ReadBool();
		l_obj.m_origin = (UnityEngine.Vector3)CStaticSerializer.DeserializeVector3(p_bs);
		l_obj.m_converted = p_bs.ReadBool();
		return l_obj;
	}
	/// <summary>
	/// Sends four Int32 weights in none, light, medium, heavy order, with no command tail. Commands
	/// above embed this object through SerializeCBaseDTO.
	/// </summary>
	static void CHitInflictInfo_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHitInflictInfo l_obj = (CHitInflictInfo)p_obj;
		p_bs.WriteInt32(l_obj.m_noneWeight);
		p_bs.WriteInt32(l_obj.m_lightWeight);
		p_bs.WriteInt32(l_obj.m_mediumWeight);
		p_bs.WriteInt32(l_obj.m_heavyWeight);
	}
	static Object CHitInflictInfo_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHitInflictInfo l_obj = (CHitInflictInfo)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHitInflictInfo));
		// The four weights are read in the order they were written; swapping any two would
		// exchange them silently.
		l_obj.m_noneWeight = p_bs.ReadInt32();
		l_obj.m_lightWeight = p_bs.ReadInt32();
		l_obj.m_mediumWeight = p_bs.ReadInt32();
		l_obj.m_heavyWeight = p_bs.ReadInt32();
		return l_obj;
	}
	/// <summary>
	/// Sends three Singles in light, medium, heavy order, with no command tail.
	/// </summary>
	static void CHitResistanceInfo_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHitResistanceInfo l_obj = (CHitResistanceInfo)p_obj;
		p_bs.WriteSingle(l_obj.m_lightPerc);
		p_bs.WriteSingle(l_obj.m_mediumPerc);
		p_bs.WriteSingle(l_obj.m_heavyPerc);
	}
	static Object CHitResistanceInfo_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CHitResistanceInfo l_obj = (CHitResistanceInfo)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CHitResistanceInfo));
		l_obj.m_lightPerc = p_bs.ReadSingle();
		l_obj.m_mediumPerc = p_bs.ReadSingle();
		l_obj.m_heavyPerc = p_bs.ReadSingle();
		return l_obj;
	}
	/// <summary>
	/// Sends m_life and m_maxLife (Int32), then m_prefabPath. The path string comes last here, as
	/// it does in the other two vehicle states.
	/// </summary>
	static void CLifeVehicleState_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLifeVehicleState l_obj = (CLifeVehicleState)p_obj;
		p_bs.WriteInt32(l_obj.m_life);
		p_bs.WriteInt32(l_obj.m_maxLife);
		CStaticSerializer.SerializeString(l_obj.m_prefabPath, p_bs);
	}
	static Object CLifeVehicleState_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CLifeVehicleState l_obj = (CLifeVehicleState)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CLifeVehicleState));
		l_obj.m_life = p_bs.ReadInt32();
		l_obj.m_maxLife = p_bs.ReadInt32();
		l_obj.m_prefabPath = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// Sends m_ammo as Int32, then m_prefabPath.
	/// </summary>
	static void CSheepTurretVehicleState_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSheepTurretVehicleState l_obj = (CSheepTurretVehicleState)p_obj;
		p_bs.WriteInt32(l_obj.m_ammo);
		CStaticSerializer.SerializeString(l_obj.m_prefabPath, p_bs);
	}
	static Object CSheepTurretVehicleState_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CSheepTurretVehicleState l_obj = (CSheepTurretVehicleState)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CSheepTurretVehicleState));
		l_obj.m_ammo = p_bs.ReadInt32();
		l_obj.m_prefabPath = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// Sends only m_prefabPath. The other two vehicle state routines put their own values first and
	/// end with this same string.
	/// </summary>
	static void CVehicleState_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CVehicleState l_obj = (CVehicleState)p_obj;
		CStaticSerializer.SerializeString(l_obj.m_prefabPath, p_bs);
	}
	static Object CVehicleState_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CVehicleState l_obj = (CVehicleState)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CVehicleState));
		l_obj.m_prefabPath = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// Sends m_type (EVORealType as Int32), the m_actor component reference, m_timeAdded as Single
	/// and m_effect as a string. There is no command tail, and its component field is m_actor
	/// rather than m_source.
	/// </summary>
	static void CVoiceEvent_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CVoiceEvent l_obj = (CVoiceEvent)p_obj;
		p_bs.WriteInt32((Int32)l_obj.m_type);
		CStaticSerializer.SerializeCCriticalComponent(l_obj.m_actor, p_bs, p_stack);
		p_bs.WriteSingle(l_obj.m_timeAdded);
		CStaticSerializer.SerializeString(l_obj.m_effect, p_bs);
	}
	static Object CVoiceEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		CVoiceEvent l_obj = (CVoiceEvent)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CVoiceEvent));
		// EVORealType is rebuilt from the raw Int32 without validation.
		l_obj.m_type = (EVORealType)p_bs.ReadInt32();
		l_obj.m_actor = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		l_obj.m_timeAdded = p_bs.ReadSingle();
		l_obj.m_effect = CStaticSerializer.DeserializeString(p_bs);
		return l_obj;
	}
	/// <summary>
	/// The object arrives untyped, because its class is resolved only by reflection. Both fields
	/// are fetched by name through CStaticSerializer.GetField: temp is cast to CActor, and
	/// &lt;&gt;f__this to CSkillMindFlayerRay.
	/// </summary>
	static void _OnDeploy_c__AnonStorey16E_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		var l_obj =  p_obj;				
		// The field names are passed as strings. Renaming the fields or changing their types fails
		// only at run time, when the lookup or the cast does not succeed.
		CStaticSerializer.SerializeCCriticalComponent((CActor)CStaticSerializer.GetField(l_obj, "temp"), p_bs, p_stack);
		CStaticSerializer.SerializeCCriticalComponent((CSkillMindFlayerRay)CStaticSerializer.GetField(l_obj, "<>f__this"), p_bs, p_stack);
	}
	static Object _OnDeploy_c__AnonStorey16E_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		// Unlike the registration, this resolves the nested type with no null check. If
		// CSkillMindFlayerRay is not found, GetNestedType is called on null and throws
		// NullReferenceException; if only the nested class is missing, GetUninitializedObject
		// receives null and throws ArgumentNullException.
		var l_obj = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(Type.GetType("CSkillMindFlayerRay").GetNestedType("<OnDeploy>c__AnonStorey16E", BindingFlags.Public | BindingFlags.NonPublic));
		// l_primitive holds each value just long enough for SetField to store it under its name.
		Object l_primitive = null;
		l_primitive = (CActor)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		CStaticSerializer.SetField(l_obj, l_primitive, "temp");
		// The second component read matches the second write, <>f__this, and is cast to
		// CSkillMindFlayerRay before it is stored.
		l_primitive = (CSkillMindFlayerRay)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		CStaticSerializer.SetField(l_obj, l_primitive, "<>f__this");
		return l_obj;
	}
	/// <summary>
	/// Here temp is a GameObject, so it travels through p_stack only, by SerializeGameObject.
	/// &lt;&gt;f__this, as CSkillHolyStrike, uses both p_bs and p_stack.
	/// </summary>
	static void _Awake_c__AnonStorey16F_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		var l_obj =  p_obj;				
		CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)CStaticSerializer.GetField(l_obj, "temp"), p_stack);
		CStaticSerializer.SerializeCCriticalComponent((CSkillHolyStrike)CStaticSerializer.GetField(l_obj, "<>f__this"), p_bs, p_stack);
	}
	static Object _Awake_c__AnonStorey16F_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		var l_obj = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(Type.GetType("CSkillHolyStrike").GetNestedType("<Awake>c__AnonStorey16F", BindingFlags.Public | BindingFlags.NonPublic));
		Object l_primitive = null;
		// The DeserializeGameObject result goes into temp with no cast; SetField receives it as
		// object.
		l_primitive = CStaticSerializer.DeserializeGameObject(p_stack);
		CStaticSerializer.SetField(l_obj, l_primitive, "temp");
		// The component read comes after the GameObject read, mirroring the writer's order on
		// p_stack.
		l_primitive = (CSkillHolyStrike)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
		CStaticSerializer.SetField(l_obj, l_primitive, "<>f__this");
		return l_obj;
	}
	/// <summary>
	/// pos comes back boxed from GetField, and the (Vector3) cast unboxes it, which requires the
	/// field to hold a Vector3. go then goes through p_stack only.
	/// </summary>
	static void _SetGameObjectPosition_c__AnonStorey1CA_Serialization(Object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		var l_obj =  p_obj;				
		CStaticSerializer.SerializeVector3((UnityEngine.Vector3)CStaticSerializer.GetField(l_obj, "pos"), p_bs);
		// go goes to p_stack alone, so in p_bs this object takes up only the Vector3 written
		// above.
		CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)CStaticSerializer.GetField(l_obj, "go"), p_stack);
	}
	static Object _SetGameObjectPosition_c__AnonStorey1CA_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
	{
		var l_obj = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(Type.GetType("CDMSpellSwapPlayersPosition").GetNestedType("<SetGameObjectPosition>c__AnonStorey1CA", BindingFlags.Public | BindingFlags.NonPublic));
		Object l_primitive = null;
		// The Vector3 is read from p_bs first, then the GameObject from p_stack, mirroring the
		// write order.
		l_primitive = CStaticSerializer.DeserializeVector3(p_bs);
		CStaticSerializer.SetField(l_obj, l_primitive, "pos");
		l_primitive = CStaticSerializer.DeserializeGameObject(p_stack);
		// Stores the received GameObject under the name go. The returned object then has both
		// values SetField placed in it.
		CStaticSerializer.SetField(l_obj, l_primitive, "go");
		return l_obj;
	}
}

/*
 * Faction relations: each faction starts and stops hitting or aiding others, answers hit, hit-me
 * and aid queries, lists actors in range for each relation, and keeps its members and a parent
 * link; Clear drops the hit links.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IFaction
{
	string GetName();

	bool HitMe(IFaction f);

	bool IHit(IFaction f);

	bool IAid(IFaction f);

	void StartHitting(IFaction f);

	void StopHitting(IFaction f);

	void StartAiding(IFaction f);

	void StopAiding(IFaction f);

	IList<CActor> GetAllIHitInRange(Vector3 origin, float range);

	IList<CActor> GetAllThatHitMeInRange(Vector3 origin, float range);

	IList<CActor> GetAllIAidInRange(Vector3 origin, float range);

	IList<IFaction> GetAllFactionIHit();

	IList<CActor> GetMembers();

	void RemoveMember(CActor actor);

	void AddMember(CActor actor);

	void SetParent(IFaction f);

	IFaction GetParent();

	/// <summary>
	/// Remove all references to hit/hit me from all factions
	/// </summary>
	void Clear();
}

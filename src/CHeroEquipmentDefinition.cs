/*
 * Shared equipment behavior: registers the item's description with the actor, then attaches either
 * the armor pieces or each attachment component. Returned main-weapon objects are kept for later
 * lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class CHeroEquipmentDefinition : CBaseEquipmentDefinition
{
	public ECharacterClass m_equipClass;
	private List<GameObject> m_attachObjs = new List<GameObject>();

	public virtual void Apply(GameObject actor)
	{
		CHeroActor actorScript = actor.GetComponent<CHeroActor>();
		if (actorScript)
		{
			actorScript.RegisterEquipment(this.GetDescription());
		}
		
		// An armor attachment component takes over, and plain attachments are then ignored.
		CArmorAttachment aAttach = base.GetComponent<CArmorAttachment>();
		if(aAttach)
		{
			aAttach.ApplyArmor(actor);
			return;
		}
		
		CAttachment[] attachments = GetComponents<CAttachment>();
		foreach(CAttachment attach in attachments)
		{
			GameObject attachedObj = attach.Attach(actor);
			if(attachedObj)
				m_attachObjs.Add(attachedObj);
		}
	}
	
	public List<GameObject> GetAttachments()
	{
		return m_attachObjs;
	}
	
	/// <summary>
	/// RPC entry point used by networked builds.
	/// </summary>
	[CriticalRPC]
	public void RemoteApply(GameObject actor)
	{
		Apply(actor);
	}
}

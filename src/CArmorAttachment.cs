/*
 * Attaches each configured armor prefab to the actor's equipment locators at its listed position,
 * with zero position and rotation offsets.
 */
using UnityEngine;

[System.Serializable]
public class CArmorAttachmentInfo
{
	public EAttachmentPosition m_position;
	public GameObject m_prefab;
}

public class CArmorAttachment : CCriticalComponent
{
	public CArmorAttachmentInfo[] m_armorPieces;

	public void ApplyArmor(GameObject actor)
	{	
		for (int i=0; i < m_armorPieces.Length; ++i)
			Apply(actor, m_armorPieces[i].m_prefab , m_armorPieces[i].m_position);
	}

	private void Apply(GameObject actor, GameObject p_prefab,EAttachmentPosition position)
	{
		// Entries with no prefab are skipped instead of instantiated.
		if(!p_prefab) return;
		
		// Passing false makes AttachItem return null, so no armor piece is tracked.
		CAttachment.AttachItem(actor,p_prefab,position,Vector3.zero,Vector3.zero, false);
	}
}

/*
 * Instantiates an item prefab under the first of the actor's equipment locators that matches a
 * position, applies the offsets and layer, and registers its renderers with the actor's effect
 * engine. Attach adds per-component settings, such as skipping cinematic actors.
 */
using UnityEngine;

[System.Serializable]
public class CAttachment : CCriticalComponent
{
	public EAttachmentPosition m_position;
	public GameObject m_prefab;
	public Vector3 m_positionOffset;
	public Vector3 m_rotationOffset;
	public bool m_cinematic = true;
	public bool m_isMainWeapon = true;

	public GameObject Attach (GameObject actor)
	{
		if(!m_prefab) return null;

		// Actors whose name contains "cinematic", in any letter case, get nothing when m_cinematic
		// is false.
		if(!m_cinematic && actor.name.ToLower().Contains("cinematic"))
			return null;

		return AttachItem(actor, m_prefab , m_position, m_positionOffset, m_rotationOffset, m_isMainWeapon);
	}

	public static GameObject AttachItem(GameObject actor, GameObject itemPrefab, EAttachmentPosition position, Vector3 positionOffset, Vector3 rotationOffset, bool isMainWeapon)
	{		
		CEquipmentLocator[] locators = actor.GetComponentsInChildren<CEquipmentLocator>();
		foreach(CEquipmentLocator locator in locators)
		{
			if(locator.m_position == position)
			{
				GameObject instance = (GameObject)GameObject.Instantiate(itemPrefab, Vector3.zero, actor.transform.localRotation);
				instance.transform.parent = locator.transform;
				instance.transform.localPosition = positionOffset;
				instance.layer = LayerMask.NameToLayer("AnimatedMeshs");
				// A zero rotation offset leaves the rotation set at instantiation.
				if(rotationOffset != Vector3.zero)
					instance.transform.localRotation = Quaternion.Euler(rotationOffset);
				
				CBaseEffectEngine baseEffectEngine = actor.GetComponent<CBaseEffectEngine>();
				if(baseEffectEngine != null)
					baseEffectEngine.AddGeo(instance.GetComponentsInChildren<Renderer>());
				
				// Only the first matching locator gets an instance, and non-main items return
				// null, so callers only keep main weapons.
				return isMainWeapon ? instance : null;
			}
		}

		return null;
	}
}

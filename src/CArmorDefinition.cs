/*
 * Retextures the actor's mask-capable materials with this armor's textures, then runs the shared
 * equipment steps. It also builds an ARMOR description whose resource path is under
 * Equipments/Armor.
 */
using UnityEngine;

public class CArmorDefinition : CHeroEquipmentDefinition
{
	public Texture m_mainTexture;
	public Texture m_maskTexture;

	public override void Apply (GameObject actor)
	{
		CBaseEffectEngine eE = actor.GetComponent<CBaseEffectEngine>();
		Renderer[] gos = actor.GetComponentsInChildren<Renderer>();
		for(int i=0; i<gos.Length; ++i)		{
			// Renderer.material gives each renderer its own material instance, so the texture
			// change stays on this actor.
			Material mat = gos[i].material;
			// Materials without _MaskTex are left as they are, and a null texture field keeps the
			// existing texture.
			if(!mat.HasProperty("_MaskTex"))
				continue;

			if(m_mainTexture != null)
				mat.mainTexture = m_mainTexture;

			if(m_maskTexture != null)
				mat.SetTexture("_MaskTex", m_maskTexture);
		}
		
		base.Apply (actor);
	}

	

	public override IItemDescription GetDescription()
	{
		CItemDescription itemDescription = new CItemDescription(
			this.name,
			EEquipmentType.ARMOR,
			m_equipClass,
			"Equipments/Armor/" + this.name,
			m_isInitial,
			m_goldCost,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(this.name, this.m_bundleName)
		); 

		return itemDescription;
	}
}

/*
 * Keeps a hero loadout as item ids for each slot, plus character class, weapon type and three
 * colors, and builds a hero actor from it. EquipItem checks class restrictions, stores the id in
 * its slot and refreshes the colors from the item controller. Build and BuildCinematic resolve ids
 * to resource paths through the item controller and instantiate the equipment definition prefabs.
 * They then pick a hero prefab from class and weapon type and apply each definition to the new
 * actor. Serialize and Deserialize round-trip the build through Json.NET.
 */
using UnityEngine;
using Newtonsoft.Json;

[System.Serializable]
public class CCharacterBuildDefinition
{
	private ECharacterClass m_charClass;

	/// <summary>
	/// Slots hold item ids as known to CItemController, and an empty enchant id means Build loads
	/// no enchant.
	/// </summary>
	private string m_weaponName;
	private string m_superName;
	private string m_armorName;
	private string m_helmetName;
	private string m_armorEnchantName;
	private string m_weaponEnchantName;
	
	/// <summary>
	/// Written by EquipItem for weapons and by both Build methods from the weapon definition, and
	/// read by SubClass.
	/// </summary>
	private EWeaponTypes m_weaponType;
	
	
	
	/// <summary>
	/// Starting colors. EquipItem passes all three by ref to CItemController.GetItemColor, and the
	/// setters or the Serialize_ properties can replace them.
	/// </summary>
	private Color m_mainColor = new Color(0.85f, 0.16f, 0.023f);
	private Color m_secondaryColor = new Color(0.945f, 0.733333f, 0.0f);
	private Color m_detailColor = new Color(0.52156862f , 0.34509804f , 0.18431373f);

	/// <summary>
	/// All ids start empty, and the class is the enum's zero value.
	/// </summary>
	public CCharacterBuildDefinition()
	{
		m_weaponName = string.Empty;
		m_superName = string.Empty;
		m_armorName = string.Empty;
		m_helmetName = string.Empty;
		m_armorEnchantName = string.Empty;
		m_weaponEnchantName = string.Empty;
	}

	/// <summary>
	/// Enchant slots start empty, so Build skips enchants for this build.
	/// </summary>
	public CCharacterBuildDefinition(ECharacterClass charClasss, string weaponName, string superName, string armorName, string helmetName)
	{
		m_charClass = charClasss;
		m_weaponName = weaponName;
		m_superName = superName;
		m_armorName = armorName;
		m_helmetName = helmetName;
		m_armorEnchantName = string.Empty;
		m_weaponEnchantName = string.Empty;
	}
		
	public CCharacterBuildDefinition(ECharacterClass charClasss, string weaponName, string superName, string armorName, string helmetName, string armorEnchant, string weaponEnchant)
	{
		m_charClass = charClasss;
		m_weaponName = weaponName;
		m_superName = superName;
		m_armorName = armorName;
		m_helmetName = helmetName;
		m_armorEnchantName = armorEnchant;
		m_weaponEnchantName = weaponEnchant;
	}

	/// <summary>
	/// Compares the item id with the slot for its type. Weapon and class-specific enchants share
	/// the weapon enchant slot, and any other type returns false.
	/// </summary>
	public bool IsEquipped(IItemDescription item)
	{
		switch (item.Type)
		{
		case(EEquipmentType.ARMOR):
			return item.Id == m_armorName;
		case(EEquipmentType.WEAPON):
			return item.Id == m_weaponName;
		case(EEquipmentType.SUPER):
			return item.Id == m_superName;
		case(EEquipmentType.HELMET):
			return item.Id == m_helmetName;
		case(EEquipmentType.ARMOR_ENCHAN):
			return item.Id == m_armorEnchantName;
		case(EEquipmentType.WEAPON_ENCHAN):
		case(EEquipmentType.CLASS_SPECIFIC_ENCHAN):
			return item.Id == m_weaponEnchantName;
		default:
			return false;
		}
	}

	public void EquipItem(IItemDescription item)
	{
		// A null item is logged and ignored, not thrown.
		if (item == null)
		{
			Debug.LogError("Try to equip null item");
			return;
		}


		// Items that are not class-specific skip this check. Class-specific ones must match this
		// build's class or be ALL; otherwise the exception leaves every slot unchanged.
		var classSpecificItem = item as IClassSpecificItemDescription;
		if(classSpecificItem != null &&
		   classSpecificItem.CharClass != m_charClass && 
		   classSpecificItem.CharClass != ECharacterClass.ALL)
		{
			throw new UnityException("Trying to equip a worng class item");
		}


		// Types with no case change no slot but still go through the color lookup below.
		switch (item.Type)
		{
		case(EEquipmentType.ARMOR):
			m_armorName = item.Id;
			break;
		case(EEquipmentType.WEAPON):
			m_weaponName = item.Id;
			// A WEAPON item must be a CWeaponDescription here, because its weapon type is read
			// straight off the cast.
			m_weaponType = (item as CWeaponDescription).Weapontype;
			break;
		case(EEquipmentType.SUPER):
			m_superName = item.Id;
			break;
		case(EEquipmentType.HELMET):
			m_helmetName = item.Id;
			break;
		case(EEquipmentType.ARMOR_ENCHAN):
			m_armorEnchantName = item.Id;
			break;
		case(EEquipmentType.WEAPON_ENCHAN):
		case(EEquipmentType.CLASS_SPECIFIC_ENCHAN):
			m_weaponEnchantName = item.Id;
			break;
		}

		// Runs after every accepted equip, with the three colors passed by ref for the controller
		// to update.
		CItemController.GetItemColor(item.Id, ref m_mainColor, ref m_secondaryColor, ref m_detailColor);
	}
	
	/// <summary>
	/// Defaults to a networked build.
	/// </summary>
	public GameObject Build(Vector3 pos)
	{
		return Build(pos, true);
	}

	/// <summary>
	/// The class table from CCharacterClass, indexed by the stored weapon type; JSON skips this
	/// property.
	/// </summary>
	[JsonIgnore]
	public CCharacterSubClass SubClass
	{ 
		get
		{
			return CCharacterClass.GetCharClass(m_charClass)[m_weaponType]; 
		}
	}
	
	/// <summary>
	/// Needs armor, helmet, weapon and super ids that the item controller knows, while enchants are
	/// optional. Definitions are applied in the order armor, helmet, weapon, armor enchant, weapon
	/// enchant, either by RPC or directly. The instantiated armor, helmet and weapon definitions
	/// end up parented to the actor.
	/// </summary>
	public GameObject Build(Vector3 pos, bool networked)
	{
		CArmorDefinition aDef = null;
		CHelmetDefinition hDef = null;
		CWeaponDefinition wDef = null;
		CEnchantmentDefinition wEnch = null;
		CEnchantmentDefinition aEnch = null;

		GameObject armor = (GameObject)Resources.Load(
			CItemController.GetInstance().GetItemDescription<CItemDescription>(m_armorName).ResourcePath);
		
		GameObject helmet = (GameObject)Resources.Load(
			CItemController.GetInstance().GetItemDescription<CItemDescription>(m_helmetName).ResourcePath);

		GameObject weapon = (GameObject)Resources.Load(
			CItemController.GetInstance().GetItemDescription<CWeaponDescription>(m_weaponName).ResourcePath);

		// Enchant resources load only for non-empty ids, so a build without enchants leaves both
		// null.
		GameObject weaponEnc = null;
		if (m_weaponEnchantName != string.Empty)
		{
			weaponEnc = (GameObject)Resources.Load(
				CItemController.GetInstance().GetItemDescription<CEnchantmentDescription>(m_weaponEnchantName).ResourcePath);
		}

		GameObject armorEnc = null;
		if (m_armorEnchantName != string.Empty)
		{
			armorEnc = (GameObject)Resources.Load(
				CItemController.GetInstance().GetItemDescription<CEnchantmentDescription>(m_armorEnchantName).ResourcePath);
		}

		if(armor)
		{
			armor = CNetwork.Instantiate(armor);
			aDef = armor.GetComponent<CArmorDefinition>();
		}
		
		if(helmet)
		{
			helmet = CNetwork.Instantiate(helmet);
			hDef = helmet.GetComponent<CHelmetDefinition>();
		}
		
		// The weapon definition also sets m_weaponType, so SubClass matches the weapon actually
		// built.
		if(weapon)
		{
			weapon = CNetwork.Instantiate(weapon);
			wDef = weapon.GetComponent<CWeaponDefinition>();
			m_weaponType = wDef.m_weaponType;
		}

		if (armorEnc)
		{
			armorEnc = CNetwork.Instantiate(armorEnc);
			aEnch = armorEnc.GetComponent<CEnchantmentDefinition>();
		}

		if (weaponEnc)
		{
			weaponEnc = CNetwork.Instantiate(weaponEnc);
			wEnch = weaponEnc.GetComponent<CEnchantmentDefinition>();
		}
				
		// An empty suffix loads the plain hero variant, while BuildCinematic passes " Cinematic".
		GameObject prefab = GetPlayerPrefab(
			this.m_charClass,
			wDef,
			string.Empty);

		// The super's script type names a component on the hero prefab, and that component becomes
		// the input brain's super skill tool. This edits the loaded prefab asset, so the instance
		// made below inherits it.
		CSuperDescription superDesc = (CSuperDescription)CItemController.GetInstance().GetItemDescription(m_superName);
		prefab.GetComponent<CHeroInputBrain>().m_superSkillTool = (CBaseBrainTool)prefab.GetComponent(superDesc.ScriptType);

		GameObject actor;
		// Networked builds send RemoteApply to every peer with RPCMode.AllBuffered, so peers that
		// connect later also replay it on their copy of the actor.
		if(networked)
		{
			actor = CNetwork.Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			if(aDef != null)
				CNetwork.Call("RemoteApply", aDef, RPCMode.AllBuffered,actor);
			if(hDef != null)
				CNetwork.Call("RemoteApply", hDef , RPCMode.AllBuffered,actor);
			if(wDef != null)
				CNetwork.Call("RemoteApply", wDef , RPCMode.AllBuffered,actor);
			if (aEnch != null)
				CNetwork.Call("RemoteApply", aEnch, RPCMode.AllBuffered, actor);
			if (wEnch != null)
				CNetwork.Call("RemoteApply", wEnch, RPCMode.AllBuffered, actor);
		}
		else
		{
			actor = (GameObject)GameObject.Instantiate(prefab, pos, Quaternion.identity);
			if(aDef != null)
				aDef.Apply(actor);
			if(hDef != null)
				hDef.Apply(actor);
			if(wDef != null)
				wDef.Apply(actor);
			if (aEnch != null)
				aEnch.Apply(actor);
			if (wEnch != null)
				wEnch.Apply(actor);
		}

		// Non-cinematic colors go through the actor's hero effect engine.
		ApplyColors(actor, m_mainColor, m_secondaryColor, m_detailColor, false);

		// Gives the effect engine the weapon objects collected by the weapon definition's Apply.
		SetWeaponsOnHero(actor, wDef);

		// Definition instances stay alive as children of the actor, whereas BuildCinematic
		// destroys them.
		Transform t = armor.transform;

		weapon.transform.parent = actor.transform;
		helmet.transform.parent = actor.transform;
		t.parent = actor.transform;

		actor.GetComponent<CHeroActor>().MarkAsBuilt();

		return actor;
	}

	/// <summary>
	/// Local-only build for cinematics: no enchants, the " Cinematic" hero prefab, the caller's
	/// rotation, colors written straight to materials, trails turned off, and the definition
	/// instances destroyed once applied.
	/// </summary>
	public GameObject BuildCinematic(Vector3 pos, Quaternion rot)
	{
		CArmorDefinition aDef = null;
		CHelmetDefinition hDef = null;
		CWeaponDefinition wDef = null;

		string weaponPath = (CItemController.GetInstance().GetItemDescription<CWeaponDescription>(m_weaponName)).ResourcePath;
		GameObject armor = (GameObject)Resources.Load(
			(CItemController.GetInstance().GetItemDescription<CItemDescription>(m_armorName)).ResourcePath);
		GameObject helmet = (GameObject) Resources.Load(
			(CItemController.GetInstance().GetItemDescription<CItemDescription>(m_helmetName)).ResourcePath);
		GameObject weapon = (GameObject) Resources.Load(weaponPath);

		if(armor)
		{
			armor = CNetwork.Instantiate(armor);
			aDef = armor.GetComponent<CArmorDefinition>();
		}
		
		if(helmet)
		{
			helmet = CNetwork.Instantiate(helmet);
			hDef = helmet.GetComponent<CHelmetDefinition>();
		}
		
		if(weapon)
		{
			weapon = CNetwork.Instantiate(weapon);
			wDef = weapon.GetComponent<CWeaponDefinition>();
			m_weaponType = wDef.m_weaponType;
		}

		// Example: a MAGE with an ICE_MAGIC weapon loads "Heroes/Mage/Mage Ice Cinematic".
		GameObject prefab = GetPlayerPrefab(
			this.m_charClass,
			wDef, 
			" Cinematic"
			);
		
		GameObject actor = (GameObject)GameObject.Instantiate(prefab,pos,rot);
		if(aDef != null)
			aDef.Apply(actor);
		if(hDef != null)
			hDef.Apply(actor);
		if(wDef != null)
			wDef.Apply(actor);			

		ApplyColors(actor, m_mainColor, m_secondaryColor, m_detailColor, true);		

		// Desligar efeitos (por enquanto apenas trail)
		TrailRenderer[] trails = actor.GetComponentsInChildren<TrailRenderer>();
		foreach(TrailRenderer trail in trails)
		{
			trail.enabled = false;
		}

		// Attached pieces are separate instances under the actor's locators, so destroying the
		// definitions leaves them in place.
		if(armor)
			CNetwork.Destroy(armor);
		if(helmet)
			CNetwork.Destroy(helmet);
		if(weapon)
			CNetwork.Destroy(weapon);

		return actor;		
	}

	/// <summary>
	/// Works like IsEquipped for armor, helmet, super and weapon, but enchant items and other types
	/// always give false.
	/// </summary>
	public bool HasItem(IItemDescription item)
	{
		bool ret = false;
		switch (item.Type)
		{
		case(EEquipmentType.ARMOR):
			ret = (item.Id == m_armorName);
			break;
		case(EEquipmentType.HELMET):
			ret = (item.Id == m_helmetName);
			break;
		case(EEquipmentType.SUPER):
			ret = (item.Id == m_superName);
			break;
		case(EEquipmentType.WEAPON):
			ret = (item.Id == m_weaponName);
			break;
		}
		return ret;
	}
	
	/// <summary>
	/// A null definition picks the first variant listed for the class. A weapon type with no
	/// branch, or any other class, leaves the path as just the suffix, so Resources.Load gets a
	/// path with no folder.
	/// </summary>
	private GameObject GetPlayerPrefab(ECharacterClass p_class, CWeaponDefinition p_def, string append)
	{
		string path = string.Empty;
		switch(p_class)
		{
		case(ECharacterClass.MAGE):
			if (p_def == null || p_def.m_weaponType == EWeaponTypes.FIRE_MAGIC)
				path = "Heroes/Mage/Mage Fire";
			else if (p_def.m_weaponType == EWeaponTypes.ICE_MAGIC)
				path = "Heroes/Mage/Mage Ice";
			else if (p_def.m_weaponType == EWeaponTypes.HOLY_MAGIC)
				path = "Heroes/Mage/Mage Holy";
			else if (p_def.m_weaponType == EWeaponTypes.ELETRIC_MAGIC)
				path = "Heroes/Mage/Mage Eletric"; 
			
			break;	
		case(ECharacterClass.ROGUE):
			if (p_def == null || p_def.m_weaponType == EWeaponTypes.DAGGERS)
				path = "Heroes/Rogue/Rogue Daggers";
			else if (p_def.m_weaponType == EWeaponTypes.MATCHLOCK)
				path = "Heroes/Rogue/Rogue MatchLock";
			else if (p_def.m_weaponType == EWeaponTypes.CLAWS)
				path = "Heroes/Rogue/Rogue Claws";
			else if (p_def.m_weaponType == EWeaponTypes.BOW)
				path = "Heroes/Rogue/Rogue Bow";
			break;
		case(ECharacterClass.WARRIOR):
			if (p_def == null || p_def.m_weaponType == EWeaponTypes.SWORD_SHIELD)
				path = "Heroes/Warrior/Warrior Defense";
			else if (p_def.m_weaponType == EWeaponTypes.TWO_HANDED)
				path = "Heroes/Warrior/Warrior Offense";
			else if (p_def.m_weaponType == EWeaponTypes.LANCE)
				path = "Heroes/Warrior/Warrior Lance";
			break;
		}
		
		path += append;
		return (GameObject) Resources.Load(path);
	}
	
	/// <summary>
	/// Does nothing unless the actor has a hero effect engine and a weapon definition is given.
	/// </summary>
	public static void SetWeaponsOnHero(GameObject actor, CWeaponDefinition weapon)
	{
		CHeroEffectEngine eE = actor.GetComponent<CHeroEffectEngine>();		
		if(eE && weapon)
			eE.SetWeaponObjs(weapon.GetAttachments());
	}
	
	
	public Color GetMainColor()
	{
		return m_mainColor;
	}
	
	public Color GetSecondaryColor()
	{
		return m_secondaryColor;
	}
	
	public Color GetDetailColor()
	{
		return m_detailColor;
	}

	public void SetMainColor(Color p_color)
	{
		m_mainColor = p_color;
	}
	
	public void SetSecondaryColor(Color p_color)
	{
		m_secondaryColor = p_color;
	}
	
	public void SetDetailColor(Color p_color)
	{
		m_detailColor = p_color;
	}
	
	/// <summary>
	/// The color as [r, g, b, a]. The setter reads entries 0 to 3, so a shorter array throws and
	/// extra entries are ignored.
	/// </summary>
	public float[] Serialize_MainColor
	{
		get
		{
			var toRet = new float[4];
			toRet[0] = m_mainColor.r;
			toRet[1] = m_mainColor.g;
			toRet[2] = m_mainColor.b;
			toRet[3] = m_mainColor.a;
			return toRet;
		}
		set
		{
			m_mainColor = new Color(value[0], value[1], value[2], value[3]);
		}
	}
	
	/// <summary>
	/// Same [r, g, b, a] layout as Serialize_MainColor.
	/// </summary>
	public float[] Serialize_SecondaryColor
	{
		get
		{
			var toRet = new float[4];
			toRet[0] = m_secondaryColor.r;
			toRet[1] = m_secondaryColor.g;
			toRet[2] = m_secondaryColor.b;
			toRet[3] = m_secondaryColor.a;
			return toRet;
		}
		set
		{
			m_secondaryColor = new Color(value[0], value[1], value[2], value[3]);
		}
	}
	
	/// <summary>
	/// Same layout as Serialize_MainColor.
	/// </summary>
	public float[] Serialize_DetailColor
	{
		get
		{
			var toRet = new float[4];
			toRet[0] = m_detailColor.r;
			toRet[1] = m_detailColor.g;
			toRet[2] = m_detailColor.b;
			toRet[3] = m_detailColor.a;
			return toRet;
		}
		set
		{
			m_detailColor = new Color(value[0], value[1], value[2], value[3]);
		}
	}
		
	/// <summary>
	/// Cinematic mode sets _Color1, _Color2 and _Color3 on each material that has all three.
	/// Otherwise the colors go to the hero effect engine, and nothing happens if there is none.
	/// </summary>
	private void ApplyColors(GameObject actor, Color p_main, Color p_secondary, Color p_detail, bool isCinematic)
	{
		if(isCinematic)
		{
			Renderer[] renderers = actor.GetComponentsInChildren<Renderer>();
			
			foreach(Renderer r in renderers)
			{
				// Renderer.materials returns this renderer's own material instances, so the shared
				// asset is untouched.
				foreach (Material m in r.materials)
				{
					if (m.HasProperty("_Color1") 
					    && m.HasProperty("_Color2")
					    && m.HasProperty("_Color3"))
					{
						m.SetColor("_Color1", p_main);
						m.SetColor("_Color2", p_secondary);
						m.SetColor("_Color3", p_detail);
					}
				}
			}
			return;
		}
		CHeroEffectEngine entityEngine = actor.GetComponent<CHeroEffectEngine>();;		
		if(entityEngine)
			entityEngine.ApplyColors(p_main, p_secondary, p_detail);
	}
	
	public string WeaponName
	{
		get{return m_weaponName;}
		set{m_weaponName = value;}
	}
	
	public ECharacterClass CharacterClass
	{
		get{return m_charClass;}
		set{m_charClass = value;}
	}
	
	public EWeaponTypes WeaponType
	{
		get{return m_weaponType;}
		set{m_weaponType = value;}
	}
	
	public string ArmorName
	{
		get{return m_armorName;}
		set{m_armorName = value;}
	}
	
	public string HelmetName
	{
		get{return m_helmetName;}
		set{m_helmetName = value;}
	}
	
	public string SuperName
	{
		get{return m_superName;}
		set{m_superName = value;}
	}

	/// <summary>
	/// An empty or null slot reads back as the item controller's null enchant id for armor. The
	/// setter stores the raw value, which Build compares with string.Empty.
	/// </summary>
	public string ArmorEnchantName
	{
		get
		{
			return string.IsNullOrEmpty(m_armorEnchantName) ? CItemController.GetInstance().NullEnchant(EEquipmentType.ARMOR_ENCHAN).Id : m_armorEnchantName;
		}
		set
		{
			m_armorEnchantName = value;
		}
	}

	/// <summary>
	/// Same fallback as ArmorEnchantName, using the weapon enchant null item.
	/// </summary>
	public string WeaponEnchantName
	{
		get
		{
			return string.IsNullOrEmpty(m_weaponEnchantName) ? CItemController.GetInstance().NullEnchant(EEquipmentType.WEAPON_ENCHAN).Id : m_weaponEnchantName;
		}
		set
		{
			m_weaponEnchantName = value;
		}
	}

	/// <summary>
	/// Json.NET output, with SubClass excluded by JsonIgnore.
	/// </summary>
	public string Serialize()
	{
		return JsonConvert.SerializeObject(this);
	}

	/// <summary>
	/// Returns a new build parsed from the string and leaves this instance unchanged.
	/// </summary>
	public CCharacterBuildDefinition Deserialize(string serial)
	{
		return JsonConvert.DeserializeObject<CCharacterBuildDefinition>(serial);
	}
}

/*
 * Fills a button's tagged name and description labels and type icon from an enchantment
 * description whenever Enchant is assigned; assigning null leaves the view as it was.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CButton))]
public class CEnchantButtonInfo : CBaseWidgetComponent<CButton> 
{
	private CEnchantmentDescription m_enchant;

	private void UpdateView()
	{
		if (m_enchant == null)
			return;

		Widget.name = m_enchant.Id;
			
		Widget.ExecuteOnTagged<CLabel>("lblEnchantName", delegate(CLabel lbl)
			{
				lbl.TextCode = m_enchant.Id;
			});

		Widget.ExecuteOnTagged<CLabel>("lblEnchantDescription", delegate(CLabel lbl)
			{
				lbl.TextCode = m_enchant.Id + "_DESCRIPTION";
			});

		// The icon code is the type name; for CLASS_SPECIFIC_ENCHAN the character class is
		// appended after an underscore, so those icons depend on both values.
		string weaponEnchantIcon = m_enchant.Type.ToString();

		if (m_enchant.Type == EEquipmentType.CLASS_SPECIFIC_ENCHAN && m_enchant is CEnchantmentDescription)
		{
			weaponEnchantIcon += "_" + m_enchant.CharClass;
		}

		Widget.ExecuteOnTagged<CIcon>("icnEnchantType", delegate(CIcon icn)
			{
				icn.IconCode = weaponEnchantIcon;
			});
	}

	#region Properties

	public CEnchantmentDescription Enchant
	{
		get 
		{
			return m_enchant;
		}

		set
		{
			m_enchant = value;
			UpdateView();
		}
	}

	#endregion
}

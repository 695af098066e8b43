/*
 * Fills a single-item purchase dialog. SetItem stores the item and writes the title, name,
 * description, icon, weapon skill panel, prices and gold through tagged child widgets, building
 * text and icon codes from the item's type and id. It also asks the item controller whether the
 * profile can buy the item and, if it cannot, hides the buy buttons and colours the gold figures
 * red. Item returns the last item passed in.
 */
using UnityEngine;

public class CBuyItemDialogInfoSetter : CBaseWidgetComponent<CWidget>
{
    CItemDescription m_item = null;

    public CItemDescription Item { get { return m_item; } }

    public void SetItem(CItemDescription item, IProfile profile)
    {
        m_item = item;

        Widget.ExecuteOnTagged<CLabel>("dialogTitle", w =>
        {
            w.TextCode = "BUY_" + item.Type;
        });

        Widget.ExecuteOnTagged<CLabel>("itemName", w =>
        {
            w.TextCode = item.Id;
        });

        Widget.ExecuteOnTagged<CLabel>("itemDescription", w =>
        {
            w.TextCode = item.Id + "_DESCRIPTION";
        });

        Widget.ExecuteOnTagged<CIcon>("icnItem", icon =>
        {
            // Generic enchantment types share one icon keyed by type. Class-specific ones append
            // the character class after an underscore, which requires the item to be a
            // CEnchantmentDescription. Every other type uses the item id.
            switch (m_item.Type)
            {
                case EEquipmentType.WEAPON_ENCHAN:
                case EEquipmentType.ARMOR_ENCHAN:
                    icon.IconCode = m_item.Type;
                    break;

                case EEquipmentType.CLASS_SPECIFIC_ENCHAN:
                    icon.IconCode = m_item.Type + "_" + ((CEnchantmentDescription)m_item).CharClass;
                    break;

                default:
                    icon.IconCode = m_item.Id;
                    break;
            }
        });

        // Only weapons show the skill panel. Its keys come from the weapon type in upper case, so
        // a weapon type Xyz gives SKILL_XYZ, SKILL_XYZ_DESCRIPTION and SKILL_XYZ_INFO.
        if (item.Type != EEquipmentType.WEAPON)
        {
            Widget.ExecuteOnTagged<CWidget>("itemSkill", w => w.Deactivate());
        }
        else
        {
            CWeaponDescription wd = item as CWeaponDescription;

            Widget.ExecuteOnTagged<CLabel>("skillName", w =>
            {
                w.TextCode = "SKILL_" + wd.Weapontype.ToString().ToUpper();
            });

            Widget.ExecuteOnTagged<CLabel>("skillDescription", w =>
            {
                w.TextCode = "SKILL_" + wd.Weapontype.ToString().ToUpper() + "_DESCRIPTION";
            });

            Widget.ExecuteOnTagged<CLabel>("skillInfo", w =>
            {
                w.TextCode = "SKILL_" + wd.Weapontype.ToString().ToUpper() + "_INFO";
            });

            Widget.ExecuteOnTagged<CIcon>("skillIcon", w =>
            {
                w.IconCode = "SKILL_" + wd.Weapontype.ToString().ToUpper();
            });
        }

        // Only the failing case touches these widgets. A buyable item leaves the buttons and
        // colours as they already are.
        if (!CItemController.GetInstance().CanBuy(profile, item))
        {
            Widget.ExecuteOnTagged<CLabel>("btnBuy", w => w.Deactivate());
            Widget.ExecuteOnTagged<CLabel>("btnBuyAndEquip", w => w.Deactivate());
            Widget.ExecuteOnTagged<CLabel>("lblBalance", w => w.m_desiredColor = Color.red);
            Widget.ExecuteOnTagged<CLabel>("lblProfileGold", w => w.m_desiredColor = Color.red);
        }

        // The gold text is written whatever the buy check returned, so with 150 gold the label
        // reads "<150" in either colour.
        Widget.ExecuteOnTagged<CLabel>("lblProfileGold", w =>
        {
            w.TextCode = "<" + profile.Gold;
        });

        Widget.ExecuteOnTagged<CLabel>("lblGoldPrice", w =>
        {
            w.TextCode = "<" + item.Cost;
        });

        Widget.ExecuteOnTagged<CLabel>("lblLegendaryHint", w =>
        {
            w.TextCode = item.Id + "_HINT";
        });
    }
}

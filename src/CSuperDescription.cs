/*
 * Describes a super item. Its id is the name of the super type enum value, its equipment type is
 * always SUPER, and its resource path is String.Empty; it adds a script type string.
 */
using System;

public class CSuperDescription : CItemDescription
{
    private string m_scriptType;

    public CSuperDescription(ESuperType id, ECharacterClass charClass, string scriptType, int cost, bool initial, IItemBundle bundle)
        : base(id.ToString(), EEquipmentType.SUPER, charClass, String.Empty, initial, cost, bundle)
    {
        m_scriptType = scriptType;
    }

    public string ScriptType
    {
        get { return m_scriptType; }
        set { m_scriptType = value; }
    }
}

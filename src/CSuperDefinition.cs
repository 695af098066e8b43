using UnityEngine;








/// <summary>
/// Builds a super description keyed by its ESuperType and script name, not by asset name.
/// </summary>
public class CSuperDefinition : CHeroEquipmentDefinition
{
	public ESuperType m_super;
	public string m_scriptName;

	public CSuperDefinition()
	{

	}

	public override IItemDescription GetDescription()
	{
		// The argument order here puts gold cost before the initial flag, and the bundle lookup
		// uses the enum's name string.
		return new CSuperDescription(
			m_super,
			m_equipClass,
			m_scriptName,
			m_goldCost,
			m_isInitial,
			CIGSOffersRepository.GetInstance().ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle(m_super.ToString(), m_bundleName)
		); 
	}

}

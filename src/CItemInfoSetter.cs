/*
 * Listens to an emitter widget and, on each new-item selection, copies the emitter's selection
 * name into the name, description and icon widgets. Start registers the listener, so events sent
 * before Start are missed.
 */
using UnityEngine;

public class CItemInfoSetter : CEventListener 
{
	public string name			= "neverUsed";
	public CWidget m_eventEmitter;
	public CIcon m_itemIcon;
	public CLabel m_itemName;
	public CLabel m_itemDescription;
	public CIcon m_itemEffectIcon;
	public CLabel m_itemEffect;

	void Start() 
	{
		m_eventEmitter.AddEventListener(this);
	}

	public override void HandleEvent(IEvent e)
	{
		if (e is CNewItemSelected)
			UpdateInfo();
	}
	
	public void UpdateInfo()
	{
		// Emitters that don't implement ISelectionName leave every widget unchanged.
		if (m_eventEmitter is ISelectionName)
		{
			name = ((ISelectionName)m_eventEmitter).SelectionName;
			if (m_itemName != null)
			{
				m_itemName.TextCode = name;
			}		
			if (m_itemDescription != null)
			{
				m_itemDescription.TextCode = name+"_description";
			}
			IItemDescription itemDescription = CItemController.GetInstance().GetItemDescription(name);
            if (m_itemIcon != null)
            {
                // Icon codes default to the upper-cased selection name, but weapons use SKILL_
                // plus their weapon type, so a weapon type named Bow gives SKILL_BOW.
                string code = name.ToUpper();
                if (itemDescription is CWeaponDescription)
                    code = "SKILL_" + ((CWeaponDescription)itemDescription).Weapontype.ToString().ToUpper();

                m_itemIcon.IconCode = code; 
            }
		}
	}
}

/*
 * Starts regulator setup in Awake, treating this object as the root with no parent.
 */
using UnityEngine;

public class CRegulatorInit : MonoBehaviour  
{
	public void Awake()
	{
		CallSetParent<CBaseRegulator>(null, gameObject);
	}

	public static void CallSetParent<T>(T p_parent, GameObject p_go) where T : CBaseRegulator
	{
		bool foundRegulator = false;

		T[] regs = p_go.GetComponents<T>();
		// Every regulator on the same object gets the same parent.
		foreach (T reg in regs)
		{
			reg.SetParent(p_parent);
			foundRegulator = true;
		}

		// Search regualtor in children
		if (foundRegulator)
			return; // Use a leaf-node hierarchy
		else
		{
			// Deeper objects are searched only when this one has no regulator; those below a found
			// regulator are reached through its own SetParentInChildren.
			foreach (Transform child in p_go.transform)
			{
				CallSetParent<T>(p_parent, child.gameObject);
			}
		}
	}


}

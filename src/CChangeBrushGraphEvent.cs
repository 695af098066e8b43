/*
 * A design changer that holds a reference to a brush source GameObject.
 */
using UnityEngine;

public class CChangeBrushGraphEvent : CDesignChanger
{
	public GameObject m_brushSource;

	override protected void Apply(GameObject caller)
	{
	}
}

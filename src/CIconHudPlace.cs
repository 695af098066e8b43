/*
 * Holds a 2D offset and a scale modifier that defaults to one.
 */
using UnityEngine;

public class CIconHudPlace : MonoBehaviour {

	public Vector2	m_offset;
	public float m_scaleModifier = 1f;
}

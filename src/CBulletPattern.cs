/*
 * Serializable settings for one bullet-hell pattern, holding the pattern's speed and range lists.
 */
using UnityEngine;

[System.Serializable]
public class CBulletPattern
{
	public string m_name;

	public GameObject m_projectile;

	public GameObject m_commandHolder;

	public float[] m_range;

	public float[] m_speed;
}

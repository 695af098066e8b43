/*
 * Counts down from m_fadeTime + m_onTime, feeding count/m_fadeTime to the material's _Alpha, and
 * destroys the object once that ratio reaches zero.
 */
using UnityEngine;

public class CFadeOutPlane : MonoBehaviour {
	
	
	public float m_fadeTime = 6.0f;
	public float m_onTime = 5.0f;
	
	private float m_fadeCount;
	
	void Awake () 
	{
		m_fadeCount = m_fadeTime + m_onTime;
	}
	
	
	void Update ()
	{
		m_fadeCount -= Time.deltaTime;
		renderer.material.SetFloat("_Alpha", m_fadeCount/m_fadeTime);
		if(m_fadeCount/m_fadeTime <= 0.0f)
		{
			GameObject.Destroy(gameObject);
		}
	}
}

/*
 * Holds a progress value clamped to [0, 1] and copies it into the material's _Progress property
 * whenever it is added to or set.
 */
using UnityEngine;

public class CGUIProgressBar : MonoBehaviour
{
	private float m_progress = 0f;
	
	public void UpdateProgress (float val)
	{
		m_progress = Mathf.Clamp01(m_progress + val); // =[0 , 1]
		renderer.material.SetFloat("_Progress", m_progress);
	}
	
	public void SetProgress (float val)
	{
		m_progress = Mathf.Clamp01(val); // =[0 , 1]
		renderer.material.SetFloat("_Progress", m_progress);
	}
	
	public float GetProgress ()
	{
		return m_progress;
	}
}

/*
 * Runs in edit mode too. Each Update places the object at m_percent along m_path and, if the path
 * has a target path, aims it at the same fraction of that path. Outside the editor it deactivates
 * itself in Awake.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CTemporaryCamera : MonoBehaviour 
{
	#region public variables
	public CPath	m_path;
	public float	m_percent;
	#endregion
	#region unity functions
	public void Awake()
	{
		if(!Application.isEditor)
		{
			gameObject.active = false;
		}
	}

	public void Update()
	{
		Reposition(m_percent);
	}
	#endregion
	#region public functions
	public void Reposition(float p_percent)
	{
		transform.position = m_path.GetPositionByPercent(p_percent);
		if(m_path.m_targetPath != null)
		{
			transform.LookAt( m_path.m_targetPath.GetPositionByPercent(p_percent));
		}
	}
	#endregion
}

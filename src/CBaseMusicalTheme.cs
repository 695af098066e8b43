/*
 * Base theme component: a director reference and empty start, scene-change and end hooks.
 */
using UnityEngine;

public class CBaseMusicalTheme : CCriticalComponent
{
	[HideInInspector]
	public CBGMDirector2 m_bgmDirector;

	public virtual void StartTheme()
	{
	}

	public virtual void SceneChanged()
	{
	}

	public virtual void EndTheme()
	{
	}
}

/*
 * Cycles a CImageFrame's image through a serialized texture array at a fixed frame rate using a
 * coroutine, optionally starting itself in Start.
 */
using UnityEngine;
using System.Collections;

public class CImageFrameAnimator : MonoBehaviour 
{
	[SerializeField]
	private float m_fps;
	[SerializeField]
	private bool m_playOnAwake;
	[SerializeField]
	private Texture2D[] m_frames;

	private CImageFrame m_frame;

	public CImageFrameAnimator() {}

	public void Play()
	{
		// Started by name so that Stop can halt it with the matching string overload of
		// StopCoroutine.
		StartCoroutine("UpdateCoroutine");
	}

	public void Stop()
	{
		StopCoroutine("UpdateCoroutine");
	}
	
	void Start()
	{
		m_frame = GetComponent<CImageFrame>();

		if(m_playOnAwake)
			Play();
	}

	IEnumerator UpdateCoroutine()
	{
		// One wait object is reused for every frame; at an m_fps of 10 each frame lasts 0.1
		// seconds.
		var s = new WaitForSeconds(1/m_fps);

		int i = 0;
		while(true)
		{
			// The modulo wraps the index, so with three frames the sequence runs 0, 1, 2, 0, 1 and
			// so on.
			m_frame.image = m_frames[i%m_frames.Length];
			yield return s;
			++i;
		}
	}
}

/*
 * Builds one end-of-block info frame for each party player on the first Update after a game
 * director is set, then links each frame to its player's hero actor. The filled flag makes this
 * run once, so later party changes are not picked up.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEndBlockInfoScreen : CCriticalComponent {
	public CGameDirector				m_gameDirector;
	public CSettingLabel				m_blockDuration;
	public GameObject					m_playerFramePrefab;
	public CWidget						m_playersFramesParent;

	private List<CPlayerEndInfoFrame>	m_playerFrames = new List<CPlayerEndInfoFrame>();
	private bool						filled = false;

	void Start()
	{
		m_blockDuration.m_name.TextCode = "blockduration<:";
	}

	void Update () 
	{
		if (!filled && m_gameDirector)
		{
			var players = m_gameDirector.GetPartySystem().GetPlayers();
			while (m_playerFrames.Count > players.Length)
			{
				var frame = m_playerFrames[m_playerFrames.Count - 1];
				m_playersFramesParent.RemoveChild(frame);
				Destroy(frame);
			}

			while (m_playerFrames.Count < players.Length)
			{
				var framePanel = (GameObject) Instantiate(m_playerFramePrefab);
				var frame = framePanel.GetComponentInChildren<CPlayerEndInfoFrame>();
				m_playersFramesParent.AddChild(frame);
				m_playerFrames.Add(frame);
			}

			int count = Mathf.Min(m_playerFrames.Count, players.Length);

			for (int i = 0; i < count; ++i)
			{
				// Frames split the parent's width evenly; for example, with three players frame 1
				// gets x = 1/3 and width = 1/3, with full height.
				m_playerFrames[i].relativeArea.x = (float)i/count;
				m_playerFrames[i].relativeArea.width = 1.0f/count;
				m_playerFrames[i].relativeArea.y = 0;
				m_playerFrames[i].relativeArea.height = 1;

				var actor = players[i].GetComponentInChildren<CHeroActor>();
				// A player without a CHeroActor leaves its frame's actor unchanged.
				if (actor)
				{
					m_playerFrames[i].m_actor = actor;
				}
			}

			filled = true;
		}
	}
}

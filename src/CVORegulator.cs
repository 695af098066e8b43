/*
 * Lets each owner object play one voice line at a time by mapping the owner to its current
 * CFMODFx. A new line takes over if the stored one has stopped, has lower importance or has the
 * same event name. Otherwise the new line is not played.
 */
using UnityEngine;
using System.Collections.Generic;

public class CVORegulator : IRegulator
{
	private Dictionary<GameObject, CFMODFx> m_table;

	public CVORegulator()
	{
		m_table = new Dictionary<GameObject,CFMODFx>();
	}


	public void SetParent(IRegulator p_parent) { }


	public bool Play(CFxInstance p_inst, GameObject p_parentGO, float p_intensity)
	{
		CFMODFx cfmodSource;
		CFMODFx cfmodFx = p_inst as CFMODFx;
		// Anything other than a CFMODFx, or a call without an owner, is neither played nor
		// recorded here.
		if (cfmodFx == null || p_parentGO == null)
			return true; // Let the player play!


		if (m_table.TryGetValue(p_parentGO, out cfmodSource))
		{

			// An entry whose stored line is null is treated like an empty slot.
			if (cfmodSource != null)
			{
				if (!cfmodSource.isPlaying())
				{
					cfmodSource.Stop();
					cfmodFx.Play(p_intensity);
					m_table[p_parentGO] = cfmodFx;
				}
				else if (cfmodSource.m_importance < cfmodFx.m_importance || cfmodSource.m_FMODEventName == cfmodFx.m_FMODEventName)
				{
					// A line of higher importance, or a repeat of the same event, stops the
					// current line and replaces it; at equal importance with a different event,
					// the old line keeps playing.
					cfmodSource.Stop();
					cfmodFx.Play(p_intensity);
					m_table[p_parentGO] = cfmodFx;
				}
			}
			else
			{
				cfmodFx.Play(p_intensity);
				m_table[p_parentGO] = cfmodFx;
			}
				
		}
		else
		{
			cfmodFx.Play(p_intensity);
			m_table.Add(p_parentGO, cfmodFx);
		}

		// Returns true even when the new line was refused.
		return true;
	}

	public void ReportStopped(CFxInstance p_inst)
	{
		// Removes the owner's entry only when the stopped line is the stored one.
		CActor actor = CFxManager.GetPlayingActor(p_inst);
		if (actor == null) return;

		// The key is the playing actor's object, so the entry is found only if Play received that
		// same object as owner.
		GameObject owner = actor.gameObject;
		if (m_table.ContainsKey(owner) && object.ReferenceEquals(m_table[owner], p_inst))
		{
			m_table.Remove(owner);
		}


	}




}

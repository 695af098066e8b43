using System.Collections;
using System.Collections.Generic;
using UnityEngine;
   
/**
 * Informações sobre o slot especifico de inicio.
 */ 
public class CStartBlockInfo
{
	//Inicio - apartir dos valores originais da config
	public IList<Vector3> m_positions;
	/// <summary>
	/// Each list is indexed in parallel with m_positions, so all three are expected to hold the
	/// same number of entries.
	/// </summary>
	public IList<Vector3> m_forwards;
	public IList<float> m_animationTimes;
	
	//ID do bloco
	public int m_blockCont;
	
	/// <summary>
	/// The lists are stored by reference, not copied, so later changes by the caller show up here.
	/// </summary>
	public CStartBlockInfo(IList<Vector3> m_positions, IList<Vector3> m_forwards, IList<float> m_animationTime, int m_blockCont)
	{
		this.m_positions=m_positions;
		this.m_forwards=m_forwards;
		m_animationTimes = m_animationTime;
		this.m_blockCont=m_blockCont;
	}
}

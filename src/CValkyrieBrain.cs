/*
 * Brawler brain adding an inspector value m_rangedAggressionCost; preparation only runs the base
 * step.
 */
using UnityEngine;

public class CValkyrieBrain : CBrawlerBrain 
{
	public int m_rangedAggressionCost = 10;

	protected override void LocalPreparations()
	{
		base.LocalPreparations ();
	}
}

/*
 * Adds coins to the seat of the hero who picks this drop up, but only during a match; non-hero
 * collectors get nothing.
 */
using UnityEngine;

public class CEconomyDropItem : CGPDropItem
{
	
	public override void Collected(CActor p)
	{
		// gera moedas
		if(p is CHeroActor)
		{
			if (!CMatchController.GetInstance().IsInMatch())
			{
				return;
			}
			CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
			foreach (CGameSeat seat in seats)
			{
				if (seat.GameplayInfo.Hero == p as CHeroActor)
				{
					// The result is truncated toward zero: m_value 10 with multiplier 1.5 adds 15,
					// and with 1.05 adds 10.
					seat.GameplayInfo.Coins += (int)(((float)m_value) * ((CHeroActor)p).GetGoldMultipliers());			
					break;
				}
			}
		}
	}

	public override void Destroyed () {

	}	

	public int m_value;		
}

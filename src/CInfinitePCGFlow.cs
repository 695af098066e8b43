/*
 * Uses a dedicated start room while the current block is zero, and otherwise falls back to the
 * base flow's start room.
 */
using UnityEngine;

public class CInfinitePCGFlow : CPCGFlow 
{
	public GameObject m_firstStartRoom;

	public override GameObject GetStartRoom()
	{
		if (CMatchController.GetInstance().GetCurrentBlock() == 0)
		{
			return m_firstStartRoom;
		}

		return base.GetStartRoom();
	}
}

/*
 * This mage supplies the mage voice lines and reports its ray skill start as a class skill use. It
 * also tracks how many slow statuses it currently has on targets. Each slow it applies raises the
 * count and re-runs the spread-the-cool achievement test with the new total. Each slow that exits
 * lowers the count.
 */
using UnityEngine;

public class CMageActor : CHeroActor
{
	public override EVORealType GetRaiseVO()
	{
		return EVORealType.RAISE_MAGE;
	}
	
	public override EVORealType GetTeamDownVo()
	{
		return EVORealType.TEAMDOWN_MAGE;
	}
	
	public override void Awake()
	{
		base.Awake();
		RegisterCallback(EEvents.MAGE_RAY_OF_AWESOME_BEGIN, (id, data) => 
		{
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.HERO_USED_CLASS_SKILL, this);
		});

		CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.STATUS_ENTER, OnStatusEntered);
		CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.STATUS_EXIT, OnStatusExit);
	}

	private int m_slowedEnemyies = 0;
	private void OnStatusEntered(EInteractiveGameEvent id, CActor source, CActor target, object data)
	{
		object[] args = data as object[];
		// Counts a status only if the event data is an argument array whose first item is a
		// CStatusSlow, and only when this mage is the source.
		if (args != null && source == this && (args[0] is CStatusSlow))
		{
			m_slowedEnemyies++;
			CAchievement.GetInstance().GetEquipmentAchievmentManager().TestSpreadTheCool(this, m_slowedEnemyies);
		}
	}

	private void OnStatusExit(EInteractiveGameEvent id, CActor source, CActor target, object data)
	{
		object[] args = data as object[];
		if (args != null && source == this && (args[0] is CStatusSlow))
		{
			m_slowedEnemyies--;
		}
	}
}

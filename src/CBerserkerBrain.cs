/*
 * Makes a brawler stop using aggression while a CStatusRage status is active. It listens for
 * status enter and exit events and switches the USE_AGRESSION blackboard flag.
 */
using System;
using UnityEngine;
using Pathfinding;

public class CBerserkerBrain : CBrawlerBrain  {
	protected override void LocalPreparations() {
		base.LocalPreparations();
		Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
		Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusRemoval);
	}
	
	protected void StatusEnter(EEvents id, System.Object data) {
		if(data is CStatusRage) {
			SetEnrage(true);
		}
	}
	protected void StatusRemoval(EEvents id, System.Object data) {
		if(data is CStatusRage) {
			SetEnrage(false);
		}
	}
	
	public void SetEnrage(bool enrage) {
		bool super;
		Blackboard.Read<bool>(EBlackboardVar.USE_AGRESSION, out super);
		// Writes only when the flag differs from !enrage: enraging with true stored gives true ^
		// false, so false is written.
		if(super ^ !enrage) {
			Blackboard.Write(EBlackboardVar.USE_AGRESSION, !enrage);
		}
	}
}

/*
 * Starts the idle and summon clips together after base setup, and plays the hit clip on any hit.
 */
using UnityEngine;

public class CRogueDecoyAnimationEngine : CBaseAnimationEngine2{

	protected override void OnStart(){
		base.OnStart();
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHit);  		
		GetAnimation("idle").Play();
		GetAnimation("summon").Play();
	}
	
	private void OnHit(EEvents id, object data){
		GetAnimation("hit").Play();
	}
}

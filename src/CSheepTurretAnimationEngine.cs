/*
 * After base setup, plays the fire clip when an attack starts and the reload clip on the turret
 * reload event.
 */
using UnityEngine;

public class CSheepTurretAnimationEngine : CNetworkedAnimationEngine {

	protected override void OnStart() {
		base.OnStart();
		Actor.RegisterCallback(EEvents.ON_START_ATTACKING, Fire);
		Actor.RegisterCallback(EEvents.SHEEP_TURRET_RELOAD, Reload);
	}

	private void Reload(EEvents id, object data){
		GetAnimation("reload").Play();
	}

	private void Fire(EEvents id, object data){
		GetAnimation("fire").Play();
	}
}

/*
 * A possession ability that turns the actor to the mouse and teleports it 8 units forward. The
 * jump is taken when the A* node at the target is walkable and reachable. Otherwise the actor
 * lands just off the first wall in the way, or at the target if no wall is hit and the spot is
 * valid.
 */
using UnityEngine;
using Pathfinding;
using ActorMouseHelper;

public class CDMBlink : IPossessionAbilityState {
	public void Deploy(CActor actor) {
		var characterController = actor.GetComponent<CharacterController>();
		// Without a CharacterController nothing happens, not even the cast event.
		if (!characterController)
			return;

        actor.InstantTurnToMouse();

        Vector3 dest = actor.transform.position + actor.transform.forward * 8.0f;

        actor.TriggerEvent(EEvents.DM_POSSESSION_ABILITY_CAST);
        
		AstarPath astar = AstarPath.active;
		Node originNode = (Node) astar.GetNearest(actor.transform.position).node;

		Node destNode = (Node) astar.GetNearest(dest).node;

		if (destNode.walkable && GraphUpdateUtilities.IsPathPossible(originNode, destNode)) {
			actor.transform.position = dest;
		} else {
			RaycastHit rcInfo = CUnityUtils.WallsBetweenHit(actor.transform.position, actor.transform.position + actor.transform.forward * 8.0f);
			// A zero point is taken to mean no wall was hit.
			if (rcInfo.point != Vector3.zero) {
				Vector3 normal = rcInfo.normal;
				normal.y = 0;
				// The horizontal normal moves the landing point 1.2 radii out from the wall, e.g.
				// 0.6 units for a radius of 0.5.
				destNode = (Node) astar.GetNearest(rcInfo.point + characterController.radius * normal * 1.2f).node;
				if (destNode.walkable) {
					actor.transform.position = rcInfo.point + characterController.radius * normal * 1.2f;
				}
			} else if (CUnityUtils.IsValidPosition(dest, characterController.radius))
				actor.transform.position = dest;
		}
	}


	public string GetName() {
		return "PA_BLINK";
	}
}

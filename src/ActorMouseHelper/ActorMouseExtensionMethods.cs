/*
 * Extension helpers let any actor component steer toward and query the mouse through the actor's
 * CGameplayMouseKeyboard. Each one fetches that controller from the owning actor. When no
 * controller is present, follow and turn calls do nothing, IsMouseControlled reports false, and
 * position queries log a warning and yield zero. The parameterless overloads pass a mouse height
 * of 0.
 */
using UnityEngine;

namespace ActorMouseHelper
{
    public static class ActorMouseExtensionMethods
    {
        public static void ToggleFollowMouse(this CActorComponent p_actor, bool p_followMouse)
        {
            CGameplayMouseKeyboard mouseKeyboard = p_actor.Actor.GetMouseKeyboard();
            if (mouseKeyboard != null)
            {
                mouseKeyboard.ToggleFollowMouse(p_followMouse);
            }
        }

        public static void InstantTurnToMouse(this CActorComponent p_actor)
        {
            InstantTurnToMouse(p_actor, 0.0f);
        }

        public static void InstantTurnToMouse(this CActorComponent p_actor, float p_mouseHeight)
        {
            CGameplayMouseKeyboard mouseKeyboard = p_actor.Actor.GetMouseKeyboard();
            if (mouseKeyboard == null)
            {
                return;
            }
            // The position is taken at the requested height, and the actor snaps to face it at
            // once.
            Vector3 mousePosition = GetMousePosition(p_actor, p_mouseHeight);
            p_actor.Actor.InstantLookAt(mousePosition);
        }

        public static bool IsMouseControlled(this CActorComponent p_actor)
        {
            return p_actor.Actor.GetMouseKeyboard() != null;
        }

        public static Vector3 GetMousePosition(this CActorComponent p_actor)
        {
            return GetMousePosition(p_actor, 0.0f);
        }

        public static Vector3 GetMousePosition(this CActorComponent p_actor, float p_mouseHeight)
        {
            CGameplayMouseKeyboard mouseKeyboard = p_actor.Actor.GetMouseKeyboard();
            if (mouseKeyboard == null)
            {
                Debug.LogWarning("CGameplayMouseKeyboard is null");
                // Callers get the world origin on failure, so GetMouseDirection then returns the
                // negated actor position instead of failing.
                return Vector3.zero;
            }
            return mouseKeyboard.GetMousePosition(p_actor.Actor, p_mouseHeight);
        }

        public static Vector3 GetMouseDirection(this CActorComponent p_actor)
        {
            return GetMouseDirection(p_actor, 0.0f);
        }

        public static Vector3 GetMouseDirection(this CActorComponent p_actor, float p_mouseHeight)
        {
            // The vector is not normalised; its length is the distance from the component's
            // transform to the mouse point, e.g. an actor at (1,0,0) and a mouse at (4,0,4) give
            // (3,0,4).
            return GetMousePosition(p_actor, p_mouseHeight) - p_actor.transform.position;
        }
    }
}

/*
 * Trigger volume that stops flying for any collider inside it, and gives flying back when that
 * collider leaves.
 */
using UnityEngine;

public class CBlockFlyCollider : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        {
            // GetComponents returns every matching tool on the entering object, so each instance
            // is switched off, not only the first.
            foreach (var move in other.GetComponents<CElephantFlyTool>())
            {
                move.CanArive = false;
                move.CanFly = false;
            }
        }

        {
            foreach (var move in other.GetComponents<CElephantStopFlyTool>())
            {
                move.CanArive = false;
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        {
            // Exit sets the flags back to true whatever their values were before entry.
            foreach (var move in other.GetComponents<CElephantFlyTool>())
            {
                move.CanArive = true;
				move.CanFly = true;
            }
        }

        {
            foreach (var move in other.GetComponents<CElephantStopFlyTool>())
            {
                move.CanArive = true;
            }
        }
    }
}

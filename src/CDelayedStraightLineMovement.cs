/*
 * Holds a straight-line mover still for delay seconds, then runs the base movement each frame,
 * starting on the frame the delay runs out.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CDelayedStraightLineMovement")]
public class CDelayedStraightLineMovement : CStraightLineMovement
{
    public float delay = 0.3f; 
    
    // Update is called once per frame
    public void Update()
    {
        if(delay > 0.0f)
        {
            delay -= Time.deltaTime;
        }

        if(delay <= 0.0f)
        {
            base.Update();
        }
    }
}

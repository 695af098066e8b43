/*
 * Each tick casts one ray from the actor along a chosen local axis. The ray reaches up to
 * m_distance and tests against m_layer. The resulting hit goes to every non-null filter.
 */
using UnityEngine;

public class CRaySensor : CBaseSensor
{
    public enum RayDirections
    {
        LEFT, RIGHT, UP, DOWN, FORWARD, BACKWARD
    }

    public float m_distance;
    public LayerMask m_layer;
    public RayDirections m_rayDirection;

    protected override void Tick()
    {
        // On a miss the hit keeps its default value with a null collider; filters receive it
        // anyway and must check the collider.
        RaycastHit tHit = new RaycastHit();

        // The ray starts at the actor's position, not the sensor's, and the Raycast return value
        // is ignored; tHit alone carries the outcome.
        switch (m_rayDirection)
        {
            // Directions are the actor's local axes; LEFT, DOWN and BACKWARD are the negated
            // right, up and forward vectors.
            case RayDirections.LEFT:
                Physics.Raycast(Actor.transform.position, -Actor.transform.right, out tHit, m_distance, m_layer.value);
                break;
            case RayDirections.RIGHT:
                Physics.Raycast(Actor.transform.position, Actor.transform.right, out tHit, m_distance, m_layer.value);
                break;
            case RayDirections.UP:
                Physics.Raycast(Actor.transform.position, Actor.transform.up, out tHit, m_distance, m_layer.value);
                break;
            case RayDirections.DOWN:
                Physics.Raycast(Actor.transform.position, -Actor.transform.up, out tHit, m_distance, m_layer.value);
                break;
            case RayDirections.FORWARD:
                Physics.Raycast(Actor.transform.position, Actor.transform.forward, out tHit, m_distance, m_layer.value);
                break;
            case RayDirections.BACKWARD:
                Physics.Raycast(Actor.transform.position, -Actor.transform.forward, out tHit, m_distance, m_layer.value);
                break;
        }

        for(int i=0; i<m_filters.Length; i++)
        {
            if (m_filters[i])
            {
                m_filters[i].HandleInformation(tHit);
            }
        }
    }
}

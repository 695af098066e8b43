/*
 * Log projectile that ends its movement and destroys itself on touching a wall or Jezz wall, but
 * only once the obstacle's closest point is within 15 percent of its x scale; for example, a scale
 * of 4 gives 0.6.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantLogProjectileActor")]
public class CTreantLogProjectileActor : CActor
{
    void OnTriggerEnter(Collider other)
    {
        if (CUnityUtils.CompatibleLayer(other.gameObject.layer, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()) || other.GetComponent<CJezzWallActor>())
        {
            Vector3 closestPoint = other.ClosestPointOnBounds(transform.position);

            if(Vector3.Distance(closestPoint, transform.position) < (transform.lossyScale.x / 2.0f) * 0.3f  )
            {
                EventEngine.TriggerEvent(EEvents.STRAIGHT_LINE_MOVE_END);
                CNetwork.Destroy(gameObject);
            }
        }
    }
}

/*
 * On STRAIGHT_LINE_WALL_HIT, plays m_endEffectString at the centre of the Collider passed as event
 * data. If a CProjectileFall prefab is set, it is spawned at this object's position and rotation
 * and handed this object's CStraightLineMovement.
 */
using UnityEngine;

public class COnProjectileCollisionWithWall : CActorComponent {
    public string m_endEffectString;
    public CProjectileFall m_projectileObj;

    void Start() {
        if (EventEngine) {
            EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_WALL_HIT, PlayLastEffect);
        }
    }
        
    void PlayLastEffect(EEvents id, object data) {
        if (m_endEffectString != string.Empty) {
            CFxManager.StaticPlay(m_endEffectString, ((Collider)data).bounds.center);
        }

        if (m_projectileObj) {
            CProjectileFall projectile = (CProjectileFall) Instantiate(m_projectileObj, transform.position, transform.rotation);
            projectile.Activate(GetComponent<CStraightLineMovement>());
        }
    }
}

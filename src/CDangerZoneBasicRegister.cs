/*
 * Registers a circular danger zone that follows this object's transform with the shared
 * danger-zone map, on the server only. Start activates it when m_activateAtAwake is set. Start
 * also removes both the zone and this component once the event engine reports zero life. OnEnable
 * can activate the zone too, and OnDestroy removes it.
 */
using UnityEngine;

public class CDangerZoneBasicRegister : CCriticalComponent {
    public bool m_drawGizmo = true;
    public bool m_activateAtAwake = true;
    public bool m_activateAtEnabled;
    public float m_danger = 26;
    public float m_radius = 10;

    CDangerZoneMap.CDangerZoneId m_id;

    // Use this for initialization
    void Start() {
        if (CNetwork.IsServer()) {
            if (m_activateAtAwake) {
                Activate();
            }
            if (EventEngine) {
                EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate (EEvents id, object data) {
                    Deactivate();
                    Destroy(this);
                });
            }
        }
    }

    private void OnEnable() {
        if (m_activateAtEnabled) {
            Activate();
        }
    }

    private void OnDestroy() {
        Deactivate();
        
    }

    public void Deactivate() {
        if (CNetwork.IsServer() && m_id != null) {
            CDangerZoneMap.GetInstance().RemoveDangerZone(m_id);
        }
    }

    public void Activate() {
        if (CNetwork.IsServer()) {
            // Deactivating first means repeated calls replace the stored entry instead of adding
            // another zone to the map.
            Deactivate();
            m_id = CDangerZoneMap.GetInstance().AddDangerZone(new CDangerZone(new CTransformBasedReturnVector3(transform), m_radius, m_danger));
        }
    }

    private void OnDrawGizmos() {
        if (m_drawGizmo) {
            CUnityUtils.DrawCircle(transform.position, transform.forward, 8, m_radius, Color.black);
        }
    }
}

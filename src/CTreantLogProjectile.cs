/*
 * Drops a copy of m_damageArea, 0.6 units above the floor and facing forward, each time more than
 * m_areaCooldown seconds have built up, and each copy lasts 8 seconds. For example, a cooldown of
 * 0.5 gives about two per second.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantLogProjectile")]
public class CTreantLogProjectile : CCriticalComponent
{
    public GameObject       m_damageArea;
    public float            m_areaCooldown;
    
    private float           m_areaCount;
    
    private void Update()
    {
        if (m_damageArea)
        {
            m_areaCount += Time.deltaTime;
            if (m_areaCount > m_areaCooldown)
            {
                var damageArea = (GameObject)CNetwork.Instantiate(m_damageArea, CUnityUtils.ProjectOnFloor(transform.position) + 0.6f*Vector3.up, Quaternion.LookRotation(transform.forward));
                damageArea.GetComponent<CDelayedDestroy>().Activate(8);
                m_areaCount = 0;
            }
        }
    }
}

/*
 * Applies per-level settings. In Awake it copies the camera angle and distances onto the main
 * camera's CCameraFollow. In Start, only on the server, it hands the balance, danger placement,
 * chest placement, special-enemy and mini-boss settings to the DM modules.
 */
using UnityEngine;

public class CLevelSettings : CCriticalComponent 
{
    public float m_cameraAngle = 45f;
    public float m_cameraMinDistance = 26f;
    public float m_cameraMaxDistance = 26f;

    public bool m_runDangerPlacement = false;
    public GameObject m_chestObject = null;
    public bool m_hasSpecialEnemies = false;

    public CDMEnemyBalance m_dmBalance;
    public GameObject m_miniBoss;

    void Awake()
    {
        CCameraFollow cam = Camera.main.GetComponent<CCameraFollow>();
        
        if(cam)
        {
            cam.m_planarAngle = m_cameraAngle;
            cam.m_minDistance = m_cameraMinDistance;
            cam.m_maxDistance = m_cameraMaxDistance;    
        }
    }

	void Start () 
    {
        if(CNetwork.IsServer())
        {
            if(m_dmBalance)
            {
                CDMMain.GetDMModule<CDMMain>().SetEnemyBalance(m_dmBalance);
            }

            if (m_runDangerPlacement)
            {
                CDMMain.GetDMModule<CDMBrain>().RunDangerPlacement();

            }

            if (m_chestObject != null)
            {
                CDMMain.GetDMModule<CDMBrain>().RunChestPlacement(m_chestObject);
            }


            // This is assigned unconditionally, so a level with m_hasSpecialEnemies false disables
            // the specials spawner.
            CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = m_hasSpecialEnemies;

            
            if(m_miniBoss)
            {
                    CDMMain.GetDMModule<CDMMiniBossSpawner>().m_miniBossPrefab = m_miniBoss;
            }
        }
	}
}

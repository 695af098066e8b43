/*
 * Start-of-party changer: clears enemies, turns off special spawns, enables squads, and sets the
 * camera angle to 45, both distances to 40, and the configured planar angle. CSquadPercentInfo
 * pairs a prefab with a cost and a max.
 */
using UnityEngine;
using System;

//Design Change para o começo da Magikill Party
[Serializable]
public class CSquadPercentInfo
{
    public GameObject m_prefab;
    public int m_newCost;
    public int m_newMax = -1;
}

public class CMagikillPartyStartChanger : CDesignChanger
{
    public CSquadPercentInfo[] m_changes;
    public float m_cameraPlanarAngle;

    protected override void Apply(GameObject caller)
    {
        KillAllEnemies();
        DisableSpecialSpawner();
        EnableSquadSpawning();
        SetCameraAngle(45);
        SetCameraMinMaxDistance(40, 40);
        SetCameraPlanarAngle(m_cameraPlanarAngle);
    }
}

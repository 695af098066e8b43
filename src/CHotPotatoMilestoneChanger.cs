/*
 * Milestone tweak for the spawner on the caller object. It applies the min/max spawn interval,
 * active cap and radius below, and each of these can be restored by Unapply.
 */
using UnityEngine;

//Dispara nos milestones do Hot Potato
public class CHotPotatoMilestoneChanger : CDesignChanger
{
    public float m_bombTime;

    public float m_minSpawnTime = 2.5f;
    public float m_maxSpawnTime = 4f;
    public int m_maxActiveBombs = 3;
    public float m_aroundPlayerRadius = 6;

    protected override void Apply(GameObject caller)
    {
        SetHotPotatoSpawnTime(caller, m_minSpawnTime, m_maxSpawnTime);
        SetHotPotatoSpawnMax(caller, m_maxActiveBombs);
        SetHotPotatoAroundPlayerRadius(caller, m_aroundPlayerRadius);
    }
}

/*
 * Places a wall at the target snapped to the floor, rotated to face along the line from the treant
 * to that point.
 */
using UnityEngine;

public class CTreantWallTool : CCooldownSkill2, INeedTarget
{

    public GameObject m_wallPrefab;
    private Vector3 m_target;

    protected override void OnDeploy()
    {
        base.OnDeploy();
        m_target = CUnityUtils.ProjectOnFloor(m_target);
        CNetwork.Instantiate(m_wallPrefab, m_target, Quaternion.LookRotation(m_target - transform.position));
    }
    public void SetTarget(Vector3 pos)
    {
        m_target = pos;
    }
}

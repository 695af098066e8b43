/*
 * Skill that summons axe hands at a target point and keeps a list of the living ones, so frenzy
 * can be switched on or off for all of them at once. SetTarget must supply a non-zero point before
 * CanUse passes.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeArm")]
public class CTreantAxeArm : CCooldownSkill2, INeedTarget
{
    public GameObject           m_axeHandPrefab;
    public Vector3              m_normalScale;
    public Vector3              m_frenzyScale;

    private Vector3             m_target;
    private bool                m_frenzy;
    
    private List<GameObject>    m_axes = new List<GameObject>();

    private void Update()
    {
        // Walks backwards so RemoveAt skips no entries; destroyed objects compare equal to null in
        // Unity.
        for (int i = m_axes.Count - 1; i >= 0; --i)
        {
            if (m_axes[i] == null)
                m_axes.RemoveAt(i);
        }
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();
       
        GameObject axe = (GameObject)CNetwork.Instantiate(m_axeHandPrefab, CUnityUtils.ProjectOnFloor(m_target), Quaternion.LookRotation(transform.forward));
        m_axes.Add(axe);
    }

    public override bool CanUse()
    {
        // Vector3.zero means no target has been set; a wall between the caster and the point also
        // blocks use.
        if(m_target == Vector3.zero || CUnityUtils.WallsBetween(transform.position, m_target))
            return false;
        return base.CanUse();
    }

    public void SetTarget ( Vector3 pos)
    {
        m_target = pos;
    }
    
    public void SetFrenzy (bool val)
    {
        m_frenzy = val;
        
        for ( int i = 0; i < m_axes.Count; ++i )
        {
            m_axes[i].GetComponent<CAxeArmAttackTool>().SetBerserk(m_frenzy);
            // The berserk flag is set only on this instance's copy of each axe tool, while the
            // scale change is sent to all clients.
            CNetwork.Call("SetScaleRPC", this, RPCMode.All, m_axes[i].gameObject,m_frenzy);
        }
    }

    [CriticalRPC]
    protected void SetScaleRPC(GameObject axe, bool inFrenzy)
    {
        // The axe may already be destroyed when the call arrives.
        if (axe == null) return;
        axe.transform.localScale = inFrenzy ? m_frenzyScale : m_normalScale;
    }
    
    public void DestroyAll()
    {
        for (int i = m_axes.Count - 1; i >= 0; --i)
        {
            CNetwork.Destroy(m_axes[i].gameObject);
        }
    }
}

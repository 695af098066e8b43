/*
 * On deploy, heals each living actor on the player layers within m_area of the caster and makes it
 * invulnerable for m_invicibleTime.
 */
using UnityEngine;

public class CSkillHeal : CSuperSkill2 
{
	public int m_healingPower;
	public float m_invicibleTime;

	public float m_area = 5.0f;

    protected override void OnDeploy()
    {
        base.OnDeploy();
        Collider[] cols = Physics.OverlapSphere(transform.position, m_area, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());

        // Records handled game objects so that one appearing more than once in the overlap results
        // is healed only once.
        var alreadyGot = new System.Collections.Generic.List<GameObject>();

        foreach (Collider col in cols)
        {
            if ((col == null || alreadyGot.Contains(col.gameObject)))
                continue;

            var actor = col.GetComponent<CActor>();
            if (actor == null)
                continue;

            if (actor && actor.IsDead())
                continue;

            alreadyGot.Add(col.gameObject);

            actor.ExternalExecute(new CHealCmd(Actor, m_healingPower));
            actor.ExternalExecute(new CInvulnerableStatusCmd(Actor, m_invicibleTime, false));
        }
    }
}

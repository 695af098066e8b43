/*
 * Webs the target: its actions are interrupted and a networked web appears at its position and
 * rotation, linked to the spider, given m_lifeTime and attached to the target.
 */
using UnityEngine;

public class CWebCmd : CStatusCmd {

    public float m_lifeTime;

    public CWebCmd(CActor source, float lifeTime, bool isPermanent) : base(source, isPermanent) {
        m_lifeTime = lifeTime;
    }

    public override void Execute(CActor actor) {
        // The source must be a CSpiderActor or this cast throws.
        CSpiderActor spider = (CSpiderActor) Source;
        actor.TriggerEvent(EEvents.INTERRUPT_ALL);
        GameObject go = (GameObject)CNetwork.Instantiate(spider.m_webPrefab, actor.transform.position , actor.transform.rotation);
        CWebActor webActor = go.GetComponent<CWebActor>();
        webActor.m_spiderActor = spider;
        webActor.SetLifeTime(m_lifeTime);
        webActor.Attach(actor);
    }
}

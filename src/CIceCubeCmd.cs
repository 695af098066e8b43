/*
 * Turns a basic enemy or breeder mini-me into an ice cube: a networked cube prefab appears at its
 * position and removes itself after m_lifeTime, then the actor's mesh is hidden and the actor
 * dies. Invulnerable actors and other types are left alone.
 */
using UnityEngine;

public class CIceCubeCmd : CBaseCmd
{
    public float m_lifeTime;

    public CIceCubeCmd(CActor source, float lifeTime) : base(source)
    {
        m_lifeTime = lifeTime;
    }

    public CIceCubeCmd(CActor source, CBaseCmd parent, float lifeTime) : base(source)
    {
        m_lifeTime = lifeTime;
    }

    public override void Execute(CActor actor)
    {
        if (actor.IsInvulnerable()) return;

        if (actor.IsBasicEnemy()||actor is CBreederMiniMeActor)
        {
            GameObject go = (GameObject)CNetwork.Instantiate(CGameDirector.GetInstance().SynergyFactory.m_iceCubePrefab, actor.transform.position, Quaternion.identity);
            go.GetComponent<CDelayedDestroy>().Activate(m_lifeTime);
            if(actor.m_effectEngine)
            {
                // The mesh is hidden only when an effect engine is attached, but the death happens
                // either way.
                actor.m_effectEngine.VanishMesh(true);
            }
            actor.Die();
        }
    }
}

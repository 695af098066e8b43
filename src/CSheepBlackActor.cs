/*
 * A sheep that explodes once, when a throw ends or its life reaches zero. It applies a command to
 * every distinct living actor in range: the player command to heroes and the enemy command to all
 * others. It then spawns a one-shot networked damage volume. If at least 5 non-hero actors die
 * from the blast, an achievement is unlocked for the thrower or the killer.
 */
using UnityEngine;
public class CSheepBlackActor : CSheepActor
{
    public LayerMask m_explosinLayers;
    public float m_explosionRadius = 8f;
    private CActor m_myThrower;
    public GameObject m_enemyCommandHolder;
    public GameObject m_plyCommandHolder;
    private bool m_exploded = false;

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.END_OBJECT_THROW, Explode);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Explode);
    }

    protected override void TrueThrown(CActor source, float throwForce)
    {
        // The thrower is stored so a blast that ends a throw can credit the achievement to them.
        m_myThrower = source;
        base.TrueThrown(source, throwForce);        
    }

    private void Explode(EEvents id, object data)
    {
        // Both registered events can fire for the same sheep; the flag limits it to one blast.
        if(m_exploded)
            return;
        m_exploded = true;
        int effectedPlayers = 0;
        Collider[] hits = Physics.OverlapSphere(transform.position, m_explosionRadius, m_explosinLayers.value);
        System.Collections.Generic.List<GameObject> effectedGameObjects = new System.Collections.Generic.List<GameObject>();
        for(int i=0; i<hits.Length; i++)
        {
            // An actor with several colliders produces several hits; the list of affected objects
            // makes sure each one gets the command only once.
            if(effectedGameObjects.Contains(hits[i].gameObject))
                continue;
            CActor hitActor = hits[i].GetComponent<CActor>();
            if(hitActor == null || hitActor.IsDead()) continue;
            CBaseCmd command;
            if(hitActor as CHeroActor != null)
            {
                command = m_plyCommandHolder.GetComponent<CBaseCmdUnity>().GetCommand(this);   
            }
            else
            {
                command = m_enemyCommandHolder.GetComponent<CBaseCmdUnity>().GetCommand(this);
            }
            if(hitActor && command != null)
            {
                command.Origin = transform.position;
                command.Source = this;
                hitActor.ExternalExecute(command);
                effectedGameObjects.Add(hitActor.gameObject);

                // Despite the name, effectedPlayers counts non-hero actors that are dead right
                // after the command.
                if(hitActor as CHeroActor == null &&
                   hitActor.IsDead())
                {
                    effectedPlayers++;
                }
            }
        }       

        if(effectedPlayers >= 5)
        {
            if(id == EEvents.ON_ZERO_LIFE)
            {
                // On death, the event data is the command that caused it, so its source's owner
                // gets the credit.
                CBaseCmd cmd = (CBaseCmd)data;
                CAchievement.UnlockRemoteAchievement(cmd.Source.networkView.owner, EAchievements.K_COMMANDER_SHEPHERD);
            }
            else if(id == EEvents.END_OBJECT_THROW)
            {
                if(m_myThrower != null)
                    CAchievement.UnlockRemoteAchievement(m_myThrower.networkView.owner, EAchievements.K_COMMANDER_SHEPHERD);
            }
        }

        GameObject prefab = CGameDirector.GetInstance().SynergyFactory.GetDamagePrefab();

        GameObject damageVolumeObj = (GameObject)CNetwork.Instantiate(prefab, transform.position, transform.rotation);
        CDamageSynergyObject damageVolume = damageVolumeObj.GetComponent<CDamageSynergyObject>();
        damageVolume.m_source = this;
        damageVolume.m_faction = GetFaction().GetName();
        damageVolume.m_oneShot = true;
        damageVolume.m_damageType = EDamageType.NORMAL;
    }
}

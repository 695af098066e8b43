/*
 * Treant berserk skill: when it begins, the swing cooldown drops to 0.7 seconds and, under a
 * commander brain, the E, Q, space and ultra spells are removed. When it ends, a move speed boost
 * applies and a damage-over-time mode switches on. In that mode, every half second the treant
 * damages itself and leaves a damage trail under it unless one is already there.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantBerserk")]
public class CTreantBerserk : CCooldownSkill2
{
    public GameObject   m_trailDamageArea;
    public float        m_trailDuration = 6;
    public int          m_damagePerSecond = 15;
    public float        m_moveSpeedBoastPerc = 1.0f;
    
    private float       m_timer = 0;
    private bool        m_active;
    
    private void Update()
    {
        if(m_active)
        {
            m_timer += Time.deltaTime;
        
            if(m_timer >= 0.5f)
            {
                // Integer division takes half of m_damagePerSecond per tick, so 15 gives 7 per
                // tick.
                Actor.TakeDamage(m_damagePerSecond / 2, false);

                // Casts down 20 units from 10 above the treant to find an existing area tagged
                // treantFireArea, which keeps trails from stacking.
                RaycastHit[] hitsFromAbove = Physics.RaycastAll(transform.position + Vector3.up * 10, -Vector3.up, 20);
                bool hit = false;

                for (int i = 0; i < hitsFromAbove.Length; ++i)
                {
                    if (hitsFromAbove[i].collider.gameObject.tag == "treantFireArea")
                    {
                        hit = true;
                        break;
                    }
                }

                if (!hit)
                {
                    GameObject trail = (GameObject)CNetwork.Instantiate(m_trailDamageArea, CUnityUtils.ProjectOnFloor(transform.position), Quaternion.identity);
                    // The trail ignores the treant itself, expires after m_trailDuration seconds,
                    // and credits its hits to the treant's actor.
                    trail.GetComponent<CClockedCollisionInteract>().AddIgnoredObject(gameObject);
                    trail.GetComponent<CDelayedDestroy>().Activate(m_trailDuration);
                    trail.GetComponent<CCommandHolder>().SetCommandSource(Actor);
                }

                m_timer = 0.0f;
            }
        }
    }

    protected override void OnBegin()
    {
        base.OnBegin();

        GetComponent<CAreaStunTool>().m_cooldown = 0.7f;

        CEnemyCommanderInputBrain demonAI = GetComponent<CEnemyCommanderInputBrain>();
        // Only a commander brain has spells to remove, and each slot is nulled after its spell is
        // removed.
        if (demonAI != null)
        {
            CDMCommanderView commanderView = CDMMain.GetDMModule<CDMMain>().GetDMActor().GetPossessionView();
            commanderView.RemoveSpell(demonAI.m_skillE);
            demonAI.m_skillE = null;
            commanderView.RemoveSpell(demonAI.m_skillQ);
            demonAI.m_skillQ = null;
            commanderView.RemoveSpell(demonAI.m_spaceTool);
            demonAI.m_spaceTool = null;
            commanderView.RemoveSpell(demonAI.m_ultraTool);
            demonAI.m_ultraTool = null;
        }
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        m_active = true;

        Actor.AffectMoveSpeed(m_moveSpeedBoastPerc);
    }
    
    protected override void OnInterrupt()
    {
        base.OnInterrupt();
    }
}

/*
 * Stuns the target with a CStunnedStatus of m_stunTime, optionally permanent and tagged with a
 * damage type. Verification rejects a warrior in the middle of a block. Execution skips
 * invulnerable targets and, when m_rollEvade is set, rolling heroes.
 */
using UnityEngine;

public class CStunCmd : CStatusCmd {

    public float m_stunTime;
    public bool m_rollEvade;
	public EDamageType m_type;
	
	public CStunCmd(CActor source, bool isPermanent, float stunTime, bool rollEvade, EDamageType stunType) : base(source, isPermanent) {
		m_type = stunType;
		m_stunTime = stunTime;
		m_rollEvade = rollEvade;
	}

    public override bool LocalVerify(CActor actor)
    {
        if (actor is CWarriorActor)
        {
            CSkillBlock skill = actor.GetComponent<CSkillBlock>();
            // A warrior with a block skill in progress refuses the stun; otherwise the base rule
            // decides.
            if (skill && skill.IsOnCourse())
            {
                return false;
            }
        }

        return base.LocalVerify(actor);
    }
   
	public override void Execute(CActor actor) {
        if(actor.IsInvulnerable()) return;

        if (m_rollEvade&&(actor is CHeroActor)&&((CHeroActor)actor).IsRolling()) return;
		
		actor.AddStatus(Source, new CStunnedStatus(actor, m_stunTime, m_isPermanent, m_type));
	}
}

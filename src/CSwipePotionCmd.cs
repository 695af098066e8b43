/*
 * Potion-stealing swipe: the target always receives the damage command, and a hero target that is
 * neither invulnerable nor blocking also loses m_potions super charges.
 */
using UnityEngine;

public class CSwipePotionCmd : CBaseCmd {
    public int m_potions;
    public int m_damage;
    public CHitInflictInfo m_hitPercentage;
    public EDamageType m_type;

    /// <summary>
    /// Potion-only form with zero damage, default hit info and the normal damage type.
    /// </summary>
    public CSwipePotionCmd(CActor source, int potions) : this(source, potions, 0, new CHitInflictInfo(), EDamageType.NORMAL){
	}

    public CSwipePotionCmd(CActor source, int potions, int damage, CHitInflictInfo intensity, EDamageType type) : base(source){
        m_potions = potions;
        m_hitPercentage = intensity;
        m_damage = damage;
        m_type = type;
	}

	public override void Execute(CActor actor) {
        actor.ExternalExecute(new CDamageCmd(Source, m_damage, m_hitPercentage, m_type));
		
		if(actor is CHeroActor) {
			CHeroActor hero = (CHeroActor)actor;
            if (!hero.IsInvulnerable())
            {
                CSkillBlock skillBlock = hero.GetComponent<CSkillBlock>();
                if (skillBlock == null || !skillBlock.IsOnCourse())
                {
                    // With m_potions at 2, the hero's super count changes by -2.
                    hero.ChangeSuperCount(-m_potions);
                }
            }
		}
	}
}

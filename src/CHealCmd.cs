/*
 * Heals the target by m_healPower through the actor's own Heal; both constructors only store that
 * power.
 */
using UnityEngine;

public class CHealCmd : CBaseCmd {
	public int m_healPower;
	
	public CHealCmd(CActor source, int healPower) : base(source) {
		m_healPower = healPower;
	}

	public CHealCmd(CActor source, CBaseCmd parent, int healPower) : base(source){
		m_healPower = healPower;
	}
	
	public override void Execute(CActor actor)  {

		actor.Heal(m_healPower);
	}	

}

/*
 * A possession ability that heals every ally within 15 units, except the caster, by 200 through a
 * heal command.
 */
using UnityEngine;

public class CDMHeal : IPossessionAbilityState {
	public CDMHeal() {}

    public void Deploy(CActor actor)
    {
        var allies = actor.GetFaction().GetAllIAidInRange(actor.transform.position, 15);
        foreach (var hit in allies)
        {
            if (hit == actor)
            {
                continue;
            }

            int amount = 200;

            hit.ExternalExecute(new CHealCmd(actor, amount));
        }
    }

	public string GetName() {
		return "PA_HEAL";
	}
}

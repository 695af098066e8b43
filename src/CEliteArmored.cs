/*
 * Elite trait that, when applied, changes the actor's armor by m_armorBonus.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEliteArmored : CEliteDescription
{
    public float m_armorBonus;

    public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
    {
        actor.ChangeArmor(m_armorBonus);
    }
}

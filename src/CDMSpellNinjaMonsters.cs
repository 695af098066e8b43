/*
 * Gives every enemy actor within m_radius of the cursor a timed invisibility status from the
 * caster, then plays an effect. The cast always succeeds.
 */
using UnityEngine;

public class CDMSpellNinjaMonsters : CDMSpellCard, IRangedFeedbackCard
{
	public float m_radius;

    public CDMSpellNinjaMonsters()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        Collider[] enemies = Physics.OverlapSphere(cursor.transform.position, m_radius, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());

        //buff all monsters in range
        for (int i = 0; i != enemies.Length; ++i)
        {
            // Colliders without an enemy actor are skipped; an enemy with several colliders in
            // range gets the command once for each one.
            CEnemyActor enemy = enemies[i].GetComponent<CEnemyActor>();

            if (enemy)
            {
                enemy.ExternalExecute(new CAddStatusInvisibleCmd(source, 10f, true, 0.4f));
            }
        }

		CFxManager.StaticPlay("Players/DungeonMaster/NinjaMonster/NINJA_MONSTERS", cursor.transform.position);
        return true;
    }

    public float GetRadius()
    {
        return m_radius;
    }
}

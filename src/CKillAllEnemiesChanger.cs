using UnityEngine;

/*
 * Mata todos os inimigos vivos
 */
public class CKillAllEnemiesChanger : CDesignChanger
{
    /// <summary>
    /// Kills every living enemy except sheep and active idle enemies.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        KillAllEnemies();
    }
}

using UnityEngine;

//Designer Change de Hot Potato para o Fim da Partida
public class CHotPotatoEndChanger : CDesignChanger
{
    /// <summary>
    /// Revives are blocked before enemies are cleared.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        StopReviving();
        KillAllEnemies();
    }
}

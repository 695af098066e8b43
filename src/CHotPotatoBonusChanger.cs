/*
 * Designer change that turns off reviving, then kills every living enemy on the server.
 */
using UnityEngine;

public class CHotPotatoBonusChanger : CDesignChanger
{
    protected override void Apply(GameObject caller)
    {
        StopReviving();
        KillAllEnemies();
    }
}

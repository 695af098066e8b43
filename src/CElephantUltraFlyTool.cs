using UnityEngine;

/// <summary>
/// Brain tool to create a fly tool for the mini boss in ultra mode. Same as the normal mini boss but in a higher heigh
/// </summary>
public class CElephantUltraFlyTool : CElephantFlyTool {

    protected override void OnBegin()
    {
        // Raised after the normal take off so the ultra deploy follows the fly start.
        base.OnBegin();
        //Used only in ElephantCataclysm with absolutely nothing here!
        //Allows a custom IUltraEnemy with an infinite ultra animation
        CGameEventEngine.StaticTriggerEvent(EGameEvent.MINI_BOSS_ULTRA_DEPLOY);
    }
}

/*
 * Uses the head-player design constants as the reference size, set before the base Start hooks up
 * scaling.
 */
using UnityEngine;


public class CHeadPlayerScaleSetter : CScaleSetter
{
    public override void Start()
    {
        baseSize.x = CGlobalDesignVariables.K_UI_HEAD_PLAYER_SCALE_X_BASE;
        baseSize.y = CGlobalDesignVariables.K_UI_HEAD_PLAYER_SCALE_Y_BASE;
        base.Start();
    }
}

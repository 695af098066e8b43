/*
 * Fills the scoreboard table from a block result and its accumulated result in one step, with no
 * animation.
 */
using UnityEngine;

public class CDMScoreboardController : CScoreboardController
{
    public void SetModel(CBlockResult result, CBlockResult accumulated)
    {
        SetTableValues(result, accumulated);
    }
}

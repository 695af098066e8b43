/*
 * Screen-change widget whose BeforeChange override adds no work before the change.
 */
using UnityEngine;

public class CChangeGameDifficultyAndChangeWidget : CChangeWidget
{
    public override void BeforeChange()
    {
    }
}

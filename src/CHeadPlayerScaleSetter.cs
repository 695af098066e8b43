using UnityEngine;


/// <summary>
/// Scales against a base of 2880x1620 instead of 1440x1080.
/// </summary>
public class CHeadPlayerScaleSetter : CScaleSetter
{
    public override void Start()
    {
        baseSize.x = 2880;
        baseSize.y = 1620;
        base.Start();
    }
}

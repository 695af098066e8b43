/*
 * Command that makes the target die by calling its Die method, with no damage or checks.
 */
using UnityEngine;
public class CDesignDeathCmd : CBaseCmd
{
    public CDesignDeathCmd(CActor source) : base(source)
    {

    }

    public CDesignDeathCmd(CActor source,CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
       actor.Die();
    }
}

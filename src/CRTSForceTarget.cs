/*
 * AI command whose Update and OnEnter do nothing; the given actor is not kept.
 */
using UnityEngine;

public class CRTSForceTarget : CAiCommand
{

    public CRTSForceTarget(CNewBaseAiBrain nba, CActor actor) : base( nba )
    {
    }

    public override void Update()
    {

    }

    public override void OnEnter()
    {

    }
}

/*
 * Interaction request aimed at an interactive actor, with three entry points. LocalVerify asks the
 * target whether the source may interact, ExecuteFreeView runs the target's local prediction, and
 * Execute hands this command to the target. Non-interactive targets fail verification and are
 * otherwise ignored.
 */
using UnityEngine;

public class CInteractCmd : CBaseCmd
{
    public CInteractCmd(CActor source) : base(source) { }

    public override bool LocalVerify(CActor actor)
    {
        CInteractiveActor i = actor as CInteractiveActor;
        if (i == null)
        {
            return false;
        }

        return i.STCanInteract(Source);
    }
    public override void ExecuteFreeView(CActor target)
    {
        CInteractiveActor i = target as CInteractiveActor;
        if (i == null)
            return;

        i.LocalPrediction(m_source);
    }

    public override void Execute(CActor actor)
    {
        CInteractiveActor i = actor as CInteractiveActor;
        if (i != null)
        {
            i.OnInteractCommandReceived(this);
        }
		else {
			// On a non-interactive target, Execute only logs.
			Debug.Log("Ret interagir");
		}
    }
}

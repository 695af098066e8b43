/*
 * Answers a grab request: the target is unfrozen in every case, and on success its CGPCanGrab
 * component grabs the source.
 */
using UnityEngine;

public class CGrabMeCmd : CBaseCmd
{
    public bool m_success;

    public CGrabMeCmd(CActor source, bool p_success) : base(source)
    {
        m_success = p_success;
    }

    public override void Execute(CActor actor)
    {
        actor.Unfreeze();
        if (m_success)
        {
            CGPCanGrab grabber = actor.GetComponent<CGPCanGrab>();
            // The source must be a CGrabbableActor, because the 'as' cast yields null otherwise.
            CGrabbableActor a = m_source as CGrabbableActor;
            grabber.Grab(a);
        }
    }
}

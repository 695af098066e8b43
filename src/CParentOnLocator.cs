using UnityEngine;

public class CParentOnLocator : CBaseCmd {

    public GameObject m_toParent;
    public bool m_inParent = true;

	public CParentOnLocator(CActor source, GameObject toParent, bool p) : base(source) {
        m_toParent = toParent;
        m_inParent = p;
	}

	public CParentOnLocator(CActor source, CBaseCmd parent, GameObject toParent, bool p) : base(source) {
        m_toParent = toParent;
        m_inParent = p;
	}
	
	/// <summary>
	/// Only targets with a CGPCanGrab component act on this command.
	/// </summary>
	public override void Execute(CActor actor)  {
		CGPCanGrab grab = actor.GetComponent<CGPCanGrab>();

		if(grab!=null)
        {
            // The object is parented under the grab locator, then the object's local pose is
            // reset so it sits at the locator's origin.
            if (m_inParent)
            {
                m_toParent.transform.parent = grab.m_locator.transform;
                m_toParent.transform.localPosition = Vector3.zero;
                m_toParent.transform.localRotation = Quaternion.identity;
            }
            else
            {
                // Unity keeps the world pose when the parent is cleared, so the object stays where
                // it was.
                m_toParent.transform.parent = null;
            }
        }
	}

}

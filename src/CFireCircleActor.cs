/*
 * Fire circle actor whose clocked collision ignores its centre zone.
 */
using UnityEngine;

public class CFireCircleActor : CActor
{
    public CInsideColliderCheck m_centerIgnoreCollider;

    void Start()
    {
        GetComponent<CClockedCollisionInteract>().AddIgnoredChecker(m_centerIgnoreCollider);
    }


	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		// Every command is returned as STOP, whatever it is.
		return EExecuteReturn.STOP;
	}
}

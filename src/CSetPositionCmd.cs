/*
 * Moves the target by writing m_position straight into its transform position.
 */
using UnityEngine;

public class CSetPositionCmd : CBaseCmd {
    
    public Vector3 m_position;
	
	public CSetPositionCmd(CActor source, Vector3 position) : base(source) {
        m_position = position;
    }
	
	public override void Execute(CActor actor)  {
        actor.transform.position = m_position;
	}
	
}

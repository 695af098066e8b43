/*
 * Variant of the motor for enemies that walks along its facing, optionally nudged by a separation
 * vector read from the actor's blackboard. On the owning instance outside DM mode, a coroutine
 * checks every 0.4 seconds how far the nearest living player is and raises move and turn speed
 * while that distance exceeds 60, restoring them when it drops back.
 */
using UnityEngine;
using System.Collections;

public class CEnemyMotorEngine : CBaseMotorEngine
{
    public bool m_separation = false;

    bool m_isHordeMode = false;
    /// <summary>
    /// Amount applied to both speeds when horde mode starts, kept so the same amount can be taken
    /// back.
    /// </summary>
    float m_dif = 0;

    Vector3 m_separationVector = Vector3.zero;

    public override void Start()
    {
        base.Start();

        if (CNetwork.IsMine(this) && !CGameDirector.GetInstance().IsDMMode())
            StartCoroutine("HordeMode");
    }

    protected override void Move()
    {
        Vector3 p_moveVector = Vector3.zero;
        Vector3 separationVector = Vector3.zero;

        if (this.IsMoving() && this.Actor.CanAnd(ERules.WALK))
        {
            p_moveVector = transform.forward;
            if (m_separation)
            {
                separationVector = Actor.GetFromBlackboard<Vector3>(typeof(CSeparationFilter));

                // Only a new, non-zero separation value is added, so an unchanged value adds
                // nothing on later frames; it is weighted by half, e.g. forward (0,0,1) plus
                // (2,0,0) becomes (1,0,1) before normalizing.
                if (m_separationVector != separationVector && separationVector != Vector3.zero)
                {
                    m_separationVector = separationVector;
                    p_moveVector += m_separationVector / 2;
                }
            }
            
            p_moveVector.y = 0;	// remove o componente Y do forward
        }

        Vector3 newpos = (p_moveVector.normalized * m_moveSpeed.Value + GetMoveVector()) * Time.deltaTime;
        // Skips the CharacterController call entirely when there is nothing to move.
        if (newpos != Vector3.zero)
            Move(newpos);
    }

    IEnumerator HordeMode()
    {
        WaitForSeconds w = new WaitForSeconds(0.4f);

        for (; ; )
        {
            Collider[] plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            plys = CGameplayUtilities.GetAliveActors<Collider>(plys);
            float minDist = Mathf.Infinity;

            for (int i = 0; i < plys.Length; i++)
            {
                float dist = Vector3.Distance(plys[i].transform.position, transform.position);
                if (dist < minDist)
                    minDist = dist;
            }

            // An empty player list counts as out of range, so horde mode is left or never entered.
            if (plys.Length > 0 && minDist>60)
            {
                if (!m_isHordeMode)
                {
                    m_isHordeMode = true;
                    // The gap to 20: a move speed of 8 gives 12, which is also applied to turn
                    // speed.
                    m_dif = (20 - m_moveSpeed.Value);
                    m_moveSpeed.AffectByValue(m_dif);
                    m_turnSpeed.AffectByValue(m_dif);
                }
            }
            else
            {
                if (m_isHordeMode)
                {
                    m_isHordeMode = false;
                    m_moveSpeed.AffectByValue(-m_dif);
                    m_turnSpeed.AffectByValue(-m_dif);
                }
            }
            yield return w;
        }
    }
}

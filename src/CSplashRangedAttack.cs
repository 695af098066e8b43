/*
 * Ranged attack that spawns a projectile when deployed and loads attack commands into it, then
 * sets up whichever movement component the projectile has. A splash projectile needs two command
 * holders: the first for the direct hit, the second built from m_splashAttackInfo for the splash.
 * Any other projectile gets one command. Straight movers travel m_range. Parabolic movers aim at
 * the blackboard target's collider centre, or at a point m_range ahead if there is no target.
 */
using UnityEngine;

[RequireComponent (typeof (CCommandHolder))]
public class CSplashRangedAttack : CRangedAttackTimed
{

    public GameObject m_splashAttackInfo;

    protected override void Deploy()
    {
        // The default spawn offset is local (0, 1, 1.2): 1 up and 1.2 forward of the actor,
        // rotated with it.
        Vector3 position = new Vector3(0.0f, 1f, 1.2f);
        if (m_spawnPoint == null)
        {
            position = transform.position + transform.rotation * position;
        } else
        {
            position = m_spawnPoint.transform.position;
        }

        Quaternion rotation;

        if (m_autoAimMode != EAutoAimMode.NONE)
        {
            // With auto-aim on, the rotation comes from the auto-aim lookup within m_range instead
            // of the actor's facing.
            rotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, m_range, position, m_autoAimLayers.value);
        } else
        {
            rotation = transform.rotation;
        }

        GameObject projectile = (GameObject)CNetwork.Instantiate(m_projectile, position, rotation);

        CSplashInteractOnCollision splashInteractor = projectile.GetComponent<CSplashInteractOnCollision>();
        if (splashInteractor)
        {
            CCommandHolder[] commands = projectile.GetComponents<CCommandHolder>();
            // The holder order from GetComponents decides roles: index 0 is the direct hit, index
            // 1 the splash.
            if (commands.Length >= 2)
            {
                commands[0].SetCommand(this.GetCommand(Actor));
                splashInteractor.m_baseCommandHolder = commands[0];

                commands[1].SetCommand(this.GetCommand(Actor, m_splashAttackInfo));
                splashInteractor.m_splashCommand = commands[1];
            }
            else
            {
                Debug.LogError("Using a CSplashInteractOnCollision without two attacks");
            }
        }
        else
        {
            // A non-splash projectile is expected to carry a CCommandHolder.
            projectile.GetComponent<CCommandHolder>().SetCommand(GetCommand(Actor));
        }

        CStraightLineMovement straightMovement = projectile.GetComponent<CStraightLineMovement>();
        if (straightMovement)
        {
            straightMovement.SetDistance(m_range);
        }

        CQuadraticMovement quadraticMovement = projectile.GetComponent<CQuadraticMovement>();
        if (quadraticMovement)
        {
            Transform target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
            if (target != null)
            {
                // Aims at the target's bounds centre, so the target needs a collider.
                quadraticMovement.SetTarget(target.collider.bounds.center);
            }
            else
            {
                // Without a target, the arc lands m_range ahead at the actor's own height.
                Vector3 targetPos = transform.forward * m_range + transform.position;
                quadraticMovement.SetTarget(targetPos);
            }
        }
    }
}

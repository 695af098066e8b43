/*
 * Tower component that, on the owning peer, repeatedly looks for a target in range and fires a
 * network-instantiated projectile at it. GetTarget overlaps a sphere on the configured layers and
 * filters the hits through the command in the tower's CCommandHolder. After a 0.3 second delay,
 * Fire spawns the projectile at the cast point and passes it the range, the target point, the
 * interaction layers and the holder's command. It then waits m_cooldown before searching again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CTowerRayCast : CCriticalComponent
{
    public GameObject m_projectile;
    public float m_cooldown;
    public float m_range;
    public LayerMask m_layers;
    /// <summary>
    /// An optional spawn point for projectiles; without it they start 5 units above the tower.
    /// </summary>
    Transform m_castTranform;

    void Start()
    {
        // Only the owner runs the firing loop, so other peers never spawn projectiles from this
        // tower.
        if (!CNetwork.IsMine(this))
            return;

        StartCoroutine(Fire());
    }

    IEnumerator Fire()
    {
        while (true)
        {
            Collider target = GetTarget();

            // Without a target, the loop checks again next frame instead of waiting out the
            // cooldown.
            if( target == null )
            {
                yield return null;
                continue;
            }
            Vector3 realPos = transform.position + Vector3.up * 5;
            if (m_castTranform)
                realPos = m_castTranform.transform.position;
            // dir and realPos are captured now, so the projectile aims at where the target was
            // when the shot was decided, not where it is 0.3 seconds later.
            Vector3 dir = target.transform.position - realPos;

            EventEngine.TriggerEvent(EEvents.ON_START_ATTACKING);
            CallAsync(0.3f, new AsyncOp(delegate() { 
                GameObject created = CNetwork.Instantiate(m_projectile, realPos, Quaternion.LookRotation( dir )) as GameObject;
                // send the range the projectile must troll
                CStraightLineMovement mover = created.GetComponent<CStraightLineMovement>();
                if (mover)
                    mover.SetDistance(m_range);

                CQuadraticMovement qm = created.GetComponent<CQuadraticMovement>();
                if (qm)
                    qm.SetTarget(target ? target.transform.position : realPos + dir);


                CInteractOnCollison interactor = created.GetComponent<CInteractOnCollison>();

                if (interactor)
                    interactor.m_interactLayers = m_layers;

                CCommandHolder baseCommand = GetComponent<CCommandHolder>();
                CCommandHolder created_command = created.GetComponent<CCommandHolder>();

                // The command and the sound are applied only if both objects carry a
                // CCommandHolder and the target still exists; the DM actor becomes the command's
                // source.
                if (baseCommand && created_command && target)
                {
                    CBaseCmd cmd = baseCommand.GetCommand();
                    cmd.Origin = realPos;
                    created_command.SetCommand(CDMMain.GetDMModule<CDMMain>().GetDMActor(), cmd);
                    CFxManager.StaticPlay("Sounds/DM/Spells/ResTowerCharge", realPos);
                }
            }));
            // The cooldown starts when the shot is decided, so the 0.3 second delay runs inside
            // it.
            yield return new WaitForSeconds(m_cooldown);
        }
    }

    public void SetCastTransform(Transform t)
    {
        m_castTranform = t;
    }

    public Collider GetTarget()
    {
        
        Collider[] cols = Physics.OverlapSphere(transform.position, m_range, m_layers.value);
        CCommandHolder holder = GetComponent<CCommandHolder>();
        // Without a CCommandHolder no target is ever returned, so the tower never fires.
        if( holder )
        {
            CBaseCmd cmd = holder.GetCommand();
            cmd.Origin = transform.position;
            cols = FilterByCommand(cols, cmd);
            if (cols.Length > 0)
                return cols[0];
        }
        return null;
    }

    /// <summary>
    /// Only filters; the result keeps OverlapSphere's order.
    /// </summary>
    Collider[] FilterByCommand(Collider[] cols, CBaseCmd cmd)
    {
        // Heal keeps only colliders with a CGPLife below 95 percent, so 0.94 stays and 0.95 is
        // dropped. Revive keeps only dead, non-special actors. Other commands go straight to the
        // wall check.
        if (cols.Length == 0)
            return cols;
        
        List<Collider> l = new List<Collider>(cols);

        if( cmd is CHealCmd)
        {
            // The loops run backwards so that RemoveAt does not shift entries that have not yet
            // been visited.
            for (int i = l.Count - 1; i >= 0; i--)
            {
                CGPLife life = l[i].GetComponent<CGPLife>();

                if (!life || life.GetLifePercent() >= .95f)
                    l.RemoveAt(i);
            }
        }
        else if (cmd is CReviveCmd)
        {
            for (int i = l.Count - 1; i >= 0; i--)
            {
                CActor act = l[i].GetComponent<CActor>();

                if (!act || act.IsSpecialEnemy() || !act.IsDead())
                    l.RemoveAt(i);
            }
        }

        for( int i = l.Count-1; i >= 0; i-- )
        {
            // Line of sight is tested from each candidate's bounds center to this tower's own
            // collider center, so the tower needs a collider.
            if (CUnityUtils.WallsBetween(l[i].bounds.center, collider.bounds.center))
                l.RemoveAt(i);
        }

        return l.ToArray();
    }
}

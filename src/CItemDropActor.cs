/*
 * Interactive drop that announces ITEM_DROP on wake, refuses interaction while its drop01
 * animation plays, and destroys itself over the network when an interact command arrives.
 */
using UnityEngine;

public class CItemDropActor : CInteractiveActor
{
    CStraightLineMovement m_sl;

    protected override void Awake()
    {
        base.Awake();
        CGameEventEngine.GetInstance().TriggerEvent( EGameEvent.ITEM_DROP );
    }

    // Use this for initialization
    void Start()
    {
        m_sl = GetComponent<CStraightLineMovement>();

        // Keeps a straight-line mover from destroying the drop when it reaches its range.
        if( m_sl != null )
            m_sl.m_destroyOnRange = false;
    }

    protected override bool CanInteract(CActor ha)
    {
        return ( !animation.IsPlaying("drop01") );
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        // item deve desaparecer
        Collected(cmd.Source);
        CNetwork.Destroy(this.gameObject);
    }

    public void Collected(CActor p)
    {
    }
}

/*
 * Runs one command set when an actor enters the trigger and another when it leaves, tracking who
 * is inside in m_inside so each enter pairs with one exit. Awake takes the first two
 * CCommandHolder components as the enter and exit holders, and Start or RechargeCommands load them
 * from m_onEnterCommands and m_onExitCommands. ForceFinish runs on destroy and on the
 * timed-destroy and zero-life events. It runs the exit commands for everyone still inside and then
 * turns the area off until ForceStart.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEnterExitAreaInteract : CInteractionMode
{
    public GameObject m_onEnterCommands;
    public GameObject m_onExitCommands;
    protected CCommandHolder m_onEnterHolder;
    protected CCommandHolder m_onExitHolder;
    protected List<GameObject> m_inside = new List<GameObject>();
    private bool m_active = true;
    private void Awake()
    {
        CCommandHolder[] holders = GetComponents<CCommandHolder>();
        // Needs exactly two holders, taken in component order as enter then exit; otherwise the
        // holders and event callbacks stay unset.
        if (holders == null || holders.Length != 2)
        {
            Debug.Log("O gameObject " + gameObject.name + " nÃ£o possui dois CCommandHolders.");
            return;
        }
        m_onEnterHolder = holders[0];
        m_onExitHolder = holders[1];
		
		if(EventEngine)
		{
			EventEngine.RegisterCallback(EEvents.ON_TIMED_DESTROY, OnMyDestroy);
			EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, OnMyDestroy);
		}
    }

    virtual protected void Start()
    {
        m_onEnterHolder.SetCommand(m_onEnterCommands);
        m_onExitHolder.SetCommand(m_onExitCommands);
    }

    private void OnTriggerEnter(Collider p_col)
    {
        if (!this.gameObject.active) return;

        if (m_inside.Contains(p_col.gameObject)) return;    // Test to avoid calling OnEnter callbacks more than once (on entering)
        if (!CUnityUtils.CompatibleLayer(p_col.gameObject.layer, m_interactLayers)) return;

        // The object is recorded as inside only when the enter commands actually ran, so a riding
        // hero that was refused can enter on a later trigger entry.
        if (GetAndInteract(p_col, m_onEnterHolder))
        {
            m_inside.Add(p_col.gameObject);
        }
    }

    private void OnTriggerExit(Collider p_col)
    {
        if (!m_inside.Contains(p_col.gameObject)) return;    // Test to avoid calling OnExit callbacks without entering
        if (!CUnityUtils.CompatibleLayer(p_col.gameObject.layer, m_interactLayers)) return;

        if(GetAndInteract(p_col, m_onExitHolder))
        {
            m_inside.Remove(p_col.gameObject);
        }
    }

    private void OnDestroy()
    {
        ForceFinish();
    }
	
    public void OnMyDestroy(EEvents id, object data)
    {
        ForceFinish();
    }

    protected bool GetAndInteract(Collider p_col, CCommandHolder p_commandHolder)
    {
        // Returns false while the area is inactive, so enters and exits are neither run nor
        // tracked then.
        if (!m_active) return false;
        if (p_col == null) return false;
        CActor act = p_col.GetComponent<CActor>();
        if (act == null) return false;

        // Riding heroes are not entered.
        if (p_commandHolder == m_onEnterHolder && act is CHeroActor && ((CHeroActor)act).CanRideComponent.IsRiding()) return false;

        base.Interact(act, p_commandHolder);
        return true;
    }

    public void ForceFinish()
    {
        if (m_active)
        {
            foreach(GameObject g in m_inside)
            {
                if (g)
                    GetAndInteract(g.collider, m_onExitHolder);
            }
            // Cleared only after the loop, since GetAndInteract refuses to run once m_active is
            // false.
            m_active = false;
            m_inside.Clear();
        }
    }

    public void ForceStart()
    {
        m_active = true;
        m_inside.Clear();
    }

    public void RechargeCommands()
    {
        m_onEnterHolder.SetCommand(m_onEnterCommands);
        m_onExitHolder.SetCommand(m_onExitCommands);
    }
}

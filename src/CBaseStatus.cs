/*
 * Base class for statuses. Each status listens to its actor's death and any-hit events from
 * construction until _OnRemove. _OnEnterFocus and _OnExitFocus switch it in and out of focus: they
 * call the subclass's OnEnterFocus or OnExitFocus, then announce the change on the actor and
 * through the global game event engine. _IsDone combines a forced flag with the subclass's IsDone.
 */
using UnityEngine;

public abstract class CBaseStatus
{
    protected CActor m_actor;
    protected CActor m_source;
    protected bool m_forceDone;
    protected bool m_isPermanent;
    protected bool m_isSingleton;

    /// <summary>
    /// Starts true so the first _OnEnterFocus goes through. Enter and exit then strictly alternate
    /// and repeated calls are ignored, so subclass hooks that apply and reverse a modifier always
    /// run in matched pairs.
    /// </summary>
    private bool m_alreadyOut = true;

    public CBaseStatus(CActor actor, bool isPermanent, bool isSingleton)
    {
        this.m_actor = actor;
        this.m_isPermanent = isPermanent;
        this.m_isSingleton = isSingleton;

        // Death and hit callbacks are registered for the status's whole life, not only while in
        // focus; _OnRemove drops them when the status system lets the status go.
        this.m_actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(this._OnDeath));
        this.m_actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(this._OnHit));
    }

    public void _OnEnterFocus()
    {
        if (!this.m_alreadyOut)
        {
            return;
        }
        // The flag flips before OnEnterFocus runs, so an enter triggered again from inside the
        // hook or from the events below returns early.
        this.m_alreadyOut = false;
        this.OnEnterFocus();
        this.m_actor.TriggerEvent(EEvents.ON_STATUS_ENTER, this);
        // m_source is set only through Source, so these events carry a null source unless it was
        // assigned before focus.
        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.STATUS_ENTER, this.m_source, this.m_actor, new object[]
        {
            this
        });
    }

    public void _OnExitFocus()
    {
        if (this.m_alreadyOut)
        {
            return;
        }
        this.m_alreadyOut = true;
        this.OnExitFocus();
        this.m_actor.TriggerEvent(EEvents.ON_STATUS_EXIT, this);
        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.STATUS_EXIT, this.m_source, this.m_actor, new object[]
        {
            this
        });
    }

    public void _OnRemove()
    {
        // Fresh delegates over the same instance and method are equal to the ones registered in
        // the constructor under .NET delegate equality.
        this.m_actor.RemoveEventCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(this._OnDeath));
        this.m_actor.RemoveEventCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(this._OnHit));
    }

    private void _OnHit(EEvents id, object data)
    {
        this.OnHit();
    }

    public virtual void OnHit()
    {
    }

    private void _OnDeath(EEvents id, object data)
    {
        this.OnDeath();
    }

    public virtual void OnDeath()
    {
    }

    public void SetDone(bool val)
    {
        this.m_forceDone = val;
    }

    public virtual bool IsDone()
    {
        return this.m_forceDone;
    }

    public bool _IsDone()
    {
        // A forced done always wins. Otherwise a permanent status never ends through its own
        // IsDone: a permanent status whose IsDone returns true still reports false here until
        // SetDone(true).
        return this.m_forceDone || (!this.IsPermanent() && this.IsDone());
    }

    public bool IsSingleton()
    {
        return this.m_isSingleton;
    }

    public bool IsPermanent()
    {
        return this.m_isPermanent;
    }

    public abstract float GetPriority();

    public abstract void OnEnterFocus();

    public abstract void OnExitFocus();

    public CActor Source
    {
        get
        {
            return this.m_source;
        }
        set
        {
            this.m_source = value;
        }
    }
}

/*
 * Base command that carries a source actor, an origin and an optional parent, and runs Execute on
 * a target before reporting it to the data gatherer.
 */
using UnityEngine;

public class CBaseCmd : CBaseDTO
{
    public CActor m_source;
    public bool m_critical;

    [SerializationIgnore]
    protected CBaseCmd m_parent;

    public Vector3 m_origin;

    public bool m_converted = false;

    public CBaseCmd(CActor source)
    {
        // A null source only logs an error; the command is still built with it.
        if (source == null)
            Debug.LogError("Commands cant have null sources");

        this.m_source = source;
    }

    public virtual void Execute(CActor actor)
    {
    }

    public virtual bool LocalVerify(CActor actor)
    {
        return true;
    }

    public bool ExecuteCmd(CActor actor)
    {
        Execute(actor);
        // Reports after Execute, so the dead flag reflects the target after the command; the
        // result is always true.
        CDataGatherer.GetInstance().CommandReceive(this, m_source, actor, actor.IsDead());

        return true;
    }

    public virtual void ExecuteFreeView(CActor target)
    {
    }

    public CBaseCmd Parent
    {
        get { return m_parent; }
        set { m_parent = value; }
    }

    public CActor Source
    {
        get
        {
            // A missing source is taken from the parent chain and cached on first read.
            if (m_parent != null && m_source == null)
                m_source = m_parent.Source;

            return m_source;
        }
        set { m_source = value; }
    }

    public bool CheckCmdGenealogy<T>() where T : CBaseCmd
    {
        // Starts from the parent, so the command itself is never matched.
        for (CBaseCmd tmp = Parent; tmp != null; tmp = tmp.Parent)
        {
            if (tmp is T)
            {
                return true;
            }
        }

        return false;
    }

    public Vector3 Origin
    {
        get
        {
            // Vector3.zero counts as unset and is replaced by the parent's origin, which is then
            // cached.
            if (m_parent != null && m_origin == Vector3.zero)
                m_origin = m_parent.Origin;
            return m_origin;
        }
        set { m_origin = value; }
    }
}

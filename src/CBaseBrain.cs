/*
 * Base for actor brains, holding a confused flag that SetConfused sets.
 */
using UnityEngine;

public abstract class CBaseBrain : CActorComponent
{
    protected bool m_confused;

    protected CBaseBrain()
    {
    }


    public virtual void SetConfused(bool confused)
    {
        this.m_confused = confused;
    }
}

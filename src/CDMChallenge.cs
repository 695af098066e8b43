/*
 * Abstract base for challenges: subclasses implement Accepted, and Forfeit defaults to doing
 * nothing.
 */
using UnityEngine;

public abstract class CDMChallenge : CCriticalComponent
{
    public abstract void Accepted();

    /// <summary>
    /// Overriding Forfeit is optional.
    /// </summary>
    public virtual void Forfeit()
    {

    }

    public override string ToString()
    {
        return string.Format("[CDMChallenge]");
    }
}

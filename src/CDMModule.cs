/*
 * Abstract base for DM modules, giving subclasses a protected CDMMain field.
 */
using UnityEngine;

public abstract class CDMModule : CCriticalComponent
{
    protected CDMMain m_dmMain;
}

using UnityEngine;

//Por o componente CRunDesigChangerOnAwake no GO
//que contem as alterações que vc quer que executem no awake
//por padrão os DesignChanger executam imediatamente
//esse comp impede isso caso necessitem de um cooldown
public class CRunDesignChangesOnAwake : CCriticalComponent
{
    public float m_cooldown;

    /// <summary>
    /// Delays the commit by m_cooldown seconds instead of running at once.
    /// </summary>
    void Awake()
    {
        Invoke("Piroca", m_cooldown);
    }

    void Piroca()
    {
        // Commits every changer on this object in component order; each later one inherits the
        // undo state of the earlier ones.
        var actions = GetComponents<CDesignChanger>();

        foreach (CDesignChanger changer in actions)
        {
            changer.Commit(gameObject);
        }
    }
}

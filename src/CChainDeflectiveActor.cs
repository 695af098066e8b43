using UnityEngine;

public class CChainDeflectiveActor : CActor
{
    public CActor       m_parentActor;
    public MonoBehaviour m_reflectRuler;

    void Start()
    {
        // Takes the nearest CActor up the hierarchy, starting at the parent, unless one was assigned
        // in the inspector.
        for (Transform t = transform.parent; m_parentActor == null && t != null; t = t.parent)
        {
            m_parentActor = t.GetComponent<CActor>();
        }
    }

    void Update()
    {
    }

    public bool IsTurnDown()
    {
        return !m_reflectRuler.enabled;
    }

    /// <summary>
    /// Empty on purpose, so interrupt events do nothing to this actor.
    /// </summary>
    protected override void InterruptAll(EEvents id, object data)
    {
    }
}

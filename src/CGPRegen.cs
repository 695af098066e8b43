/*
 * Heals an owned actor slowly while its life fraction is below 0.275. Healing starts only after
 * m_cooldown seconds without a hit or a rise above that threshold.
 */
using UnityEngine;

public class CGPRegen : CActorComponent
{
    public bool m_active;
    public float m_cooldown;
    public float m_safeRadius;
    public LayerMask m_stopLayers;

    private float m_countToRegen;
    private CGPLife m_life;
    private float m_count;

    private void Start()
    {
        m_active = true;
        m_countToRegen = 0f;
        m_life = GetComponent<CGPLife>();
        // Removes this component on peers that do not own the object, or when there is no life
        // component.
        if(!m_life || !CNetwork.IsMine(this.gameObject))
        {
            Destroy(this);
        }
      Actor.RegisterCallback(EEvents.ON_ANY_HIT, HitTaken);

    }

    private void Update()
    {
        if (ShouldRegen())
        {
            m_count += Time.deltaTime;
            // Once the cooldown passes, heals 2 each time more than 0.2 seconds have built up.
            // HitTaken sets m_count back to 0, which restarts the cooldown.
            if (m_count > m_cooldown)
            {
                m_countToRegen += Time.deltaTime;
                if (m_countToRegen > 0.2f)
                {
                    Actor.Heal(2);
                    m_countToRegen = 0f;
                }
            }
        }
        else
        {
            m_count = 0f;
        }
    }

    private void HitTaken(EEvents id, object data)
    {
        m_count = 0;
    }

    public bool ShouldRegen()
    {
        // For example, max 12 with life 3 gives 0.25 and regenerates, while life 4 gives 0.333 and
        // does not.
        return m_active && m_life.GetLifePercent() < 0.275f;
    }
}

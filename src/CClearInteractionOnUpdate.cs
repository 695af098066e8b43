/*
 * Coroutine that clears the sibling CInteractOnCollison's hit list once at start and then every
 * m_timer seconds, letting the same actors be hit again. m_timer is read only once, so later
 * changes to it have no effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CClearInteractionOnUpdate : CCriticalComponent
{
    private CInteractOnCollison m_collision;
    public float m_timer = 0.5f;
    private IEnumerator Start()
    {
        m_collision = GetComponent<CInteractOnCollison>();
        WaitForSeconds w = new WaitForSeconds(m_timer);
        while (true)
        {
            m_collision.ClearHitted();
            yield return w;
        }
    }
}

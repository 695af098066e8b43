/*
 * Makes an object blink for non-owning peers through four states: hidden for m_offScreenTime,
 * fading in over m_fadingTime, visible for m_onScreenTime, then fading out. Start records each
 * renderer's colour and a transparent copy, and Update lerps between them. The owner only plays
 * m_dmEffectPath in Start, while each switch to fading in sends HeroesFXRPC to all peers.
 */
using UnityEngine;

public class CTrapEffect : CCriticalComponent
{
    public float m_onScreenTime = 0;
    public float m_offScreenTime = 0;
    public float m_fadingTime = 0;
    EFadeState m_state = EFadeState.OFF;

    Renderer[] m_rends = null;
    Color[] m_baseColor = null;
    Color[] m_alphedColors = null;

    float m_count = 0;

    public string m_dmEffectPath;
    public string m_heroesEffectPath;

    /// <summary>
    /// Only materials with a _Color property are recorded; the later loops skip the rest.
    /// </summary>
    void Start()
    {
        m_rends = GetComponentsInChildren<Renderer>();
        m_baseColor = new Color[m_rends.Length];
        m_alphedColors = new Color[m_rends.Length];
        for (int i = 0; i < m_rends.Length; ++ i)
        {
            if (m_rends[i].material.HasProperty("_Color"))
            {
                m_baseColor[i] = m_rends[i].material.color;
                m_alphedColors[i] = new Color(m_baseColor[i].r, m_baseColor[i].g, m_baseColor[i].b, 0);
            }
        }

        if (CNetwork.IsMine(this) && m_dmEffectPath != string.Empty)
        {
            CFxManager.StaticPlay(m_dmEffectPath, gameObject, EFxControl.LocalOnly);
        }
    }

    void Update()
    {
        if (CNetwork.IsMine(gameObject))
            return;

        m_count += Time.deltaTime;

        if (m_state == EFadeState.IN)
        {
            for (int i = 0; i < m_rends.Length; ++i)
            {
                if (m_rends[i].material.HasProperty("_Color"))
                {
                    // m_count / m_fadingTime runs from 0 to 1 and Color.Lerp clamps, so a 2 s fade
                    // at 1.5 s shows 75% of the base alpha.
                    m_rends[i].material.color = Color.Lerp(m_alphedColors[i], m_baseColor[i], m_count / m_fadingTime);
                }
            }

            if (m_count >= m_fadingTime)
            {
                m_state = EFadeState.ON;
                m_count = 0;
            }
        }
        else if (m_state == EFadeState.OUT)
        {
            for (int i = 0; i < m_rends.Length; ++i)
            {
                if (m_rends[i].material.HasProperty("_Color"))
                {
                    m_rends[i].material.color = Color.Lerp(m_baseColor[i], m_alphedColors[i], m_count / m_fadingTime);
                }
            }
            if (m_count >= m_fadingTime)
            {
                m_state = EFadeState.OFF;
                m_count = 0;
            }
        }
        else if (m_state == EFadeState.ON)
        {
            if (m_count >= m_onScreenTime)
            {
                m_state = EFadeState.OUT;
                m_count = 0;
            }
        }
        else if (m_state == EFadeState.OFF)
        {
            if (m_count >= m_offScreenTime)
            {
                m_state = EFadeState.IN;

                if (m_heroesEffectPath != string.Empty)
                { 
                    CNetwork.Call("HeroesFXRPC", this, RPCMode.All);
                }

                m_count = 0;
            }
        }
    }

    /// <summary>
    /// Sent to every peer but plays m_heroesEffectPath only where this object is not owned.
    /// </summary>
    [CriticalRPC]
    protected void HeroesFXRPC()
    {
        if (!CNetwork.IsMine(this))
        {
            CFxManager.StaticPlay(m_heroesEffectPath, transform.position, EFxControl.LocalOnly);
        }
    }

    /// <summary>
    /// Snaps straight to the base colours and requests the heroes effect without changing m_state,
    /// so the cycle continues from its current state.
    /// </summary>
    public void ForceAppear()
    {
        for (int i = 0; i < m_rends.Length; ++i)
        {
            if (m_rends[i].material.HasProperty("_Color"))
            {
                m_rends[i].material.color = Color.Lerp(m_alphedColors[i], m_baseColor[i], 1f);
            }
        }

        if (m_heroesEffectPath != string.Empty)
        {
            CNetwork.Call("HeroesFXRPC", this, RPCMode.All);
        }
    }
}

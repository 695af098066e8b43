/*
 * Shows a GUITexture stamp each time the component is enabled, optionally pinned to a world
 * position. After m_fadeCooldown seconds, it fades the stamp out. At alpha 0.07 or below, it
 * disables itself, which hides the texture, optionally destroys the object, and calls SignalEnd on
 * its CGUIStampManager so the next queued stamp can play.
 */
using UnityEngine;

/// <summary>
/// Controls a GUITextureElement to show kill stamps
/// </summary>
public class CGUIGameTexture : MonoBehaviour 
{
    GUITexture m_text;
    CGUIStampManager m_stampManager;
    Color m_alphaColor;
    public float m_fadeSpeed = 2;
    float m_fadeTimer;
    public float m_fadeCooldown;
    public bool m_destroyOnFade;
    Vector3 m_lockPosition;

    void Awake()
    {
        m_text = GetComponent<GUITexture>();
        m_alphaColor = new Color(m_text.color.r,
                                m_text.color.g,
                                m_text.color.b, 0.0f);
    }
    
    void Update()
    {
        // Vector3.zero means no lock, so a world position exactly at the origin is never followed.
        if (m_lockPosition != Vector3.zero)
        {
            AdjustPos();
        }

        if (m_fadeTimer > m_fadeCooldown)
        {
            // Each frame moves a fixed fraction towards zero alpha, so alpha decays geometrically.
            m_text.color = Color.Lerp(m_text.color, m_alphaColor, CCriticalTime.RealDeltaTime * m_fadeSpeed);

            if (m_text.color.a <= 0.07f)
            {
                if (m_destroyOnFade)
                {
                    Destroy(gameObject);
                }
                enabled = false;
                // SignalEnd comes after disabling, so the manager can safely re-enable this same
                // stamp if it is queued again.
                if (m_stampManager) m_stampManager.SignalEnd();
            }
        }
        else
        {
            m_fadeTimer += CCriticalTime.RealDeltaTime;
        }
    }

    void OnEnable()
    {
        m_text.enabled = true;
        // Resetting the timer restarts the cooldown on every enable.
        m_fadeTimer = 0;
        Color c = m_text.color;
        // Alpha restarts at 3, so the geometric fade takes longer to reach 0.07 than it would from
        // 1.
        m_text.color = new Color(c.r, c.g, c.b, 3);
    }

    void OnDisable()
    {
        m_text.enabled = false;
    }

    public void SetStampManager(CGUIStampManager sm)
    {
        m_stampManager = sm;
    }

    public void SetLockPosition(Vector3 v)
    {
        m_lockPosition = v;
    }

    public void SetColor(Color color)
    {
        m_text.color = color;
        // The fade target follows the new colour's RGB.
        m_alphaColor = new Color(m_text.color.r,
                                 m_text.color.g,
                                 m_text.color.b, 0.0f);
    }

    void AdjustPos()
    {
        Vector3 adjustPos = Camera.main.WorldToScreenPoint(m_lockPosition);
        // Converts pixels to the 0–1 range used for GUITexture position, e.g. x 960 on a 1920-wide
        // screen gives 0.5.
        adjustPos = new Vector3(adjustPos.x / Screen.width, adjustPos.y / Screen.height, 0);
        transform.position = adjustPos;
    }
}

/*
 * Floating text that moves by m_speed, which grows by m_aceel, using CCriticalTime.RealDeltaTime.
 * After m_fadeCooldown seconds, it fades its material colour towards transparent and destroys
 * itself.
 */
using UnityEngine;

/// <summary>
/// Handle the ui text for game. E.g Score adicionals
/// </summary>
public class CGUIGameText : MonoBehaviour 
{
    GUIText m_text;
    Color m_alphaColor;
    public float m_fadeSpeed = 2;
    public float m_fadeTimer;
    public float m_fadeCooldown;
    public Vector2 m_speed;
    public Vector2 m_aceel;

    void Awake()
    {
        m_text = GetComponent<GUIText>();
        // The fade target keeps the material's RGB and changes only alpha.
        m_alphaColor = new Color(m_text.guiText.material.color.r,
                                m_text.guiText.material.color.g,
                                m_text.guiText.material.color.b, 0.0f);
    }

    
    void Update()
    {
        transform.position += new Vector3(m_speed.x, m_speed.y, 0) * CCriticalTime.RealDeltaTime;
        m_speed += m_aceel * CCriticalTime.RealDeltaTime;

        if (m_fadeTimer > m_fadeCooldown)
        {
            // Lerping a fraction per frame approaches zero alpha without reaching it, which is why
            // the object is destroyed once alpha falls to 0.07 or below.
            m_text.guiText.material.color = Color.Lerp(m_text.guiText.material.color, m_alphaColor, Time.deltaTime * m_fadeSpeed);

            if (m_text.guiText.material.color.a <= 0.07f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            m_fadeTimer += CCriticalTime.RealDeltaTime;
        }
    }
}

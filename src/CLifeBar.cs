/*
 * Each OnGUI pass reads the sibling CGPLife and computes life over max life, clamped at zero. It
 * draws a bar above the object while that ratio is below 1 and the actor is alive. GetProgress
 * returns the ratio from the last pass.
 */
using UnityEngine;

/// <summary>
/// Adds a lifebar to the watching actor that shows up when life isnt full
/// </summary>
public class CLifeBar : CActorComponent
{
    public float m_width = 50;
    public float m_height = 5;
    public float m_yOffset = 10;
    public bool m_useCollider = true;
    public Texture m_texture;

    CGPLife m_life;
    float m_progress = 1;


    public void Awake()
    {
        m_life = GetComponent<CGPLife>();
    }

    void OnGUI()
    {
        // With life 30 and max 120, the ratio is 0.25, so a quarter-width fill. Negative life is
        // clamped to an empty bar.
        m_progress = (float)m_life.GetLife() / (float)m_life.GetMaxLife();
        m_progress = m_progress < 0 ? 0 : m_progress;

        if (m_progress < 1 && !Actor.IsDead())
        {
            DrawBar(m_progress, m_texture, 0);
        }
    }

    void DrawBar(float p_progress, Texture p_tex,float p_offset)
    {
        Vector3 pos = transform.position;
        // Without a collider, or with m_useCollider off, the bar is anchored at the transform
        // position.
        if (m_useCollider && collider)
        {
            pos.y += collider.bounds.size.y;
        }
        
        Vector3 coordinate = Camera.mainCamera.WorldToScreenPoint(pos);
        coordinate.x -= m_width / 2;
        // A positive offset raises the bar, because screen y is flipped into GUI coordinates
        // below.
        coordinate.y += p_offset;
        Rect progressRect = new Rect(coordinate.x, Screen.height - coordinate.y - m_yOffset,
                                     m_width * p_progress, m_height);
        Rect bgRect = new Rect(coordinate.x, Screen.height - coordinate.y - m_yOffset, m_width, m_height);
        GUI.Box(bgRect, string.Empty);
        GUI.DrawTexture(progressRect, p_tex);
    }

    public float GetProgress()
    {
        return m_progress;
    }
}

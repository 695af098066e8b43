/// <summary>
/// Cooldownbar to be used on skill summoning
/// </summary>
using UnityEngine;

public class CCooldownBar : CActorComponent
{
    public float m_width = 50;
    public float m_height = 5;
    public float m_yOffset = 10;
    public Texture m_texture;

    /// <summary>
    /// Fraction of m_totalTime elapsed. For example, after SetTime(2) at 60 fps, Update adds about
    /// 0.0083 per frame.
    /// </summary>
    private float m_skillProgress;
    private float m_totalTime;
    private bool m_running;

    private void Update()
    {
        if (m_running)
        {
            // The bar stops once progress passes 1, and with m_totalTime 0 the division yields
            // infinity, so it stops on the first frame.
            m_skillProgress += Time.deltaTime / m_totalTime;
            if (m_skillProgress > 1)
            {
                m_running = false;
            }
        }
    }

    void OnGUI()
    {
        // Nothing is drawn without a collider, because its height places the bar above the object.
        if (!collider || !m_running)
        {
            return;
        }

        if (m_skillProgress > 0 && m_skillProgress < 1)
        {
            Vector3 pos = transform.position;
            pos.y += collider.bounds.size.y;

            Vector3 coordinate = Camera.mainCamera.WorldToScreenPoint(pos);
            coordinate.x -= m_width / 2;

            // GUI rectangles measure y from the top, so the screen y is flipped, and the fill
            // width scales with progress.
            Rect progressRect = new Rect(coordinate.x, Screen.height - coordinate.y - m_yOffset, m_width * m_skillProgress, m_height);
            Rect bgRect = new Rect(coordinate.x, Screen.height - coordinate.y - m_yOffset, m_width, m_height);
            GUI.Box(bgRect, string.Empty);
            GUI.DrawTexture(progressRect, m_texture);
        }
    }

    /// <summary>
    /// Restarts the bar from empty, filling over time seconds.
    /// </summary>
    public void SetTime(float time)
    {
        m_running = true;
        m_totalTime = time;
        m_skillProgress = 0;
    }
}

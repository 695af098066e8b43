/// <summary>
/// Reserves a fixed empty area: the desired size scaled by ScaleX and ScaleY, never below zero.
/// </summary>
public class CSpacer : CWidget
{
    public UnityEngine.Vector2 m_desiredSize;

    public override UnityEngine.Vector2 MinimumArea()
    {
        UnityEngine.Vector2 min = UnityEngine.Vector2.zero;

        m_size.x = UnityEngine.Mathf.Max(min.x, m_desiredSize.x * this.ScaleX);
        m_size.y = UnityEngine.Mathf.Max(min.y, m_desiredSize.y * this.ScaleY);

        return m_size;
    }
}

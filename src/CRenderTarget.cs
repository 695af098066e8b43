using UnityEngine;

/// <summary>
/// Shows what m_camera sees inside the widget's area. The camera is turned off so it renders only
/// here, once for each draw of the widget.
/// </summary>
public class CRenderTarget : CWidget
{
    public Camera m_camera;

    /// <summary>
    /// The draw area is relative to the current clip; the camera's pixel rect is in screen pixels
    /// counted from the bottom.
    /// </summary>
    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        if (m_camera == null)
        {
            return;
        }
        m_camera.enabled = false;
        m_camera.pixelRect = new Rect(drawArea.x + CURRENT_CLIP.x, Screen.height - (drawArea.yMax + CURRENT_CLIP.y), drawArea.width, drawArea.height);
        RenderCamera();
    }

    protected virtual void RenderCamera()
    {
        m_camera.Render();
    }
}

/*
 * Draws one horizontal frame of a sprite-sheet texture at this object's screen position during
 * OnGUI. Frames cycle at m_FPS, counted from the moment the component is enabled. Start turns the
 * component off, so nothing draws until other code enables it, and enabling resets the frame
 * clock. The sheet is mirrored when the camera's right axis points along the parent's forward.
 */
using UnityEngine;

public class CAnimationFrame : MonoBehaviour
{

    public Texture2D image;
    public Vector2 m_screenOffset = new Vector2(0, 0);
    public float m_scale = 1;
    public int m_XFrames = 1;
    public float m_FPS = 1;
    private float m_t0;

    public void Start()
    {
        enabled = false;
    }

    public void OnEnable()
    {
        m_t0 = Time.time;
    }

    public void OnGUI()
    {
        int w;
        int h;
        Rect rect = new Rect();
        Rect area = new Rect();
        float sideCamera = -1f * Mathf.Sign(Vector3.Dot(Camera.mainCamera.transform.right, transform.parent.forward));
        // Example: m_FPS 10, 0.35 s after enabling, with 4 frames, gives floor(3.5) = 3, and 3 % 4
        // = 3.
        int frame = Mathf.FloorToInt((Time.time - m_t0) * m_FPS) % m_XFrames;
        rect.y = 0;
        rect.height = 1f;
        if (sideCamera == 1f)
        {
            rect.width = 1f / m_XFrames;
            rect.x = frame * rect.width;
        }
        else
        {
            // A negative width with x at the frame's right edge samples the same frame flipped:
            // frame 1 of 4 gives x 0.5 and width -0.25.
            rect.width = -1f / m_XFrames;
            rect.x = (frame + 1) * -rect.width;
        }
        Vector2 pos = (Vector2)Camera.mainCamera.WorldToScreenPoint(transform.position);
        // GUI y runs down from the top of the screen, while WorldToScreenPoint y runs up, so the
        // value is flipped.
        pos.y = Screen.height - pos.y + m_screenOffset.y;
        pos.x += sideCamera * m_screenOffset.x;
        w = (int)(image.width / m_XFrames * m_scale);
        h = (int)((float)image.height * m_scale);
        if (sideCamera == 1f)
        {
            area.x = pos.x - sideCamera * w / 2.0f;
        }
        else
        {
            area.x = pos.x;
        }
        area.width = w;
        area.y = pos.y - h / 2.0f;
        area.height = h;
        Graphics.DrawTexture(area, image, rect, 0, 0, 0, 0, Color.white);
    }
}

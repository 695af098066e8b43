/*
 * Instantiates m_prefab with the given text and m_color at the screen point of a world position.
 * The instance from the latest Awake is reachable through GetInstance.
 */
using UnityEngine;

/// <summary>
/// Manager for floating text on screen requires postproduction
/// </summary>
public class CGUITextFeedback : MonoBehaviour
{
    static CGUITextFeedback m_singleton; 

    public GUIText m_prefab;
    public Color m_color;

    void Awake()
    {
        m_singleton = this;
    }

    public void Show(string text, Vector3 pos)
    {
        GUIText added = Instantiate(m_prefab) as GUIText;
        added.text = text;
        added.material.color = m_color;
        Vector3 p = Camera.main.WorldToScreenPoint(pos);
        // Pixel coordinates become the 0–1 range used by GUIText, e.g. y 540 on a 1080-high screen
        // gives 0.5.
        p = new Vector3(p.x / Screen.width, p.y / Screen.height, 0);
        added.transform.position = p;
    }

    public static CGUITextFeedback GetInstance()
    {
        return m_singleton;
    }
}

/*
 * Component holding four CWidgetInput references; its Start does nothing.
 */
using UnityEngine;

public class CWidgetInputMapStaticsViewer : MonoBehaviour
{
    public CWidgetInput m_host;
    public CWidgetInput m_playerOne;
    public CWidgetInput m_playerTwo;
    public CWidgetInput m_playerThree;


    void Start()
    {
    }
}

/*
 * Holds a chat message's text and display color; the color is white unless one is given.
 */
using UnityEngine;

public class CChatMessage : CBaseDTO
{
    public string m_msgString;
    public Color m_color = Color.white;

    public CChatMessage(string msgString)
    {
        m_msgString = msgString;
    }

    public CChatMessage(string msgString, Color color)
        : this(msgString)
    {
        m_color = color;
    }
}

/*
 * Shows an error message in a label when the text box rejects confirmation because the text is too
 * short or too long. The label fades in, stays and fades out over the configured times. It starts
 * inactive, and nothing is hooked up when no label is set at Awake.
 */
using UnityEngine;

[RequireComponent(typeof(CTextBox))]
public class CTextBoxErrorSetter : CBaseWidgetComponent<CTextBox>
{
    public CLabel m_errorLabel;
    public float m_fadeInTime = 0.01f;
    public float m_stayTime = 0.5f;
    public float m_fadeOutTime = 0.1f;

    protected void Awake()
    {
        if (m_errorLabel != null)
        {
            CLabel label = m_errorLabel;
            label.m_isActive = false;
            this.Widget.OnTextConfirmFalid += (text, errors) =>
            {
                // Checked again inside the handler, since the field may be cleared after Awake.
                if (m_errorLabel != null)
                    switch (errors)
                    {
                        case TextConfirmationError.TEXT_IS_SHORT:
                            this.Show("PROFILE_NAME_TO_SMALL");
                            break;
                        case TextConfirmationError.TEXT_IS_BIG:
                            this.Show("PROFILE_NAME_TO_BIG");
                            break;
                    }
            };
        }
    }

    public void Show(string msg)
    {
        m_errorLabel.TextCode = msg;
        m_errorLabel.Show(m_fadeInTime, m_stayTime, m_fadeOutTime);
    }
}

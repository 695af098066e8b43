/*
 * Writes one statistics row by setting the field label's text code and passing the value object
 * straight to the value label.
 */
using UnityEngine;

public class CStatTableRow : MonoBehaviour {	

    public CLabel m_fieldLabel;
    public CLabel m_valueLabel;

	public void SetText(string p_fieldTextCode, object p_valueText) {
        m_fieldLabel.TextCode = p_fieldTextCode;
        m_valueLabel.TextCode = p_valueText;
	}
}

/*
 * Builds a GUIStyle with a chosen font and font style and gives it to the widget as its NORMAL
 * style at Start. Relocalize picks the font in this order: ukai for the zh-CHS culture, then the
 * explicit m_font, then a font loaded from Resources by m_preferedFont.
 */
using UnityEngine;

public class CStyleSetter : CBaseWidgetComponent<CWidget>, ILocalizable {
	public EGameFont m_preferedFont;
	public Font m_font;
	private Font m_usedFont;
	private GUIStyle m_guiStyle= new GUIStyle();
	public FontStyle m_style;
	// Use this for initialization
	void Start () {
		Relocalize();
		if(Widget != null) {
			Widget.SetStyle((int)CWidget.EDefaultState.NORMAL, m_guiStyle);
		}
	}

	public void Relocalize() {
		if(CRosettaStone.CurrentCulture != null &&
			CRosettaStone.CurrentCulture.Name == "zh-CHS")
		{
			m_usedFont = Resources.Load("Fonts/ukai") as Font;
		}
		else if(m_font != null) {
			m_usedFont = m_font;
		} else {
			switch(m_preferedFont) {
			case EGameFont.CARTOON_SHOUT:
				m_usedFont = Resources.Load("Fonts/BD_Cartoon_Shout") as Font;
				break;
			case EGameFont.LONDON:
				m_usedFont = Resources.Load("Fonts/LondonBetween") as Font;
				break;
			case EGameFont.LONDON_TWO:
				m_usedFont = Resources.Load("Fonts/LondonTwo") as Font;
				break;
			case EGameFont.UKAI:
				m_usedFont = Resources.Load("Fonts/ukai") as Font;
				break;
			}
		}

		// If no font resolves, because the load returned null or the enum value has no case, the
		// style keeps its previous font. The font style is set either way.
		if(m_usedFont != null) {
			m_guiStyle.font = m_usedFont;
		}
		m_guiStyle.fontStyle = m_style;
	}
}

/*
 * Draws a row of equal swatches, one per color, each as a background pattern with a foreground
 * pattern over it. m_tintBkg and m_tintFrg choose which of the two takes the swatch color; the
 * other is drawn white.
 */
using UnityEngine;
using System.Collections.Generic;

public class CPaletteDrawer : CWidget
{
	private List<Color> m_colors;
	public Vector2 m_size;
	public float m_spacing;
	public CPattern m_colorBkg;
	public CPattern m_colorFrg;
	public bool m_tintBkg = true;
	public bool m_tintFrg = false;

	public float ScaledWidth { get { return m_size.x * ScaleX; } }
	public float ScaledHeight { get { return m_size.y * ScaleY; } }
	public float ScaledSpacing { get { return m_spacing * ScaleX; } }

	override public Vector2 MinimumArea()
	{
		return new Vector2(ScaledWidth * m_colors.Count, ScaledHeight);
	}

	public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
	{
		Rect rect = drawArea;
		rect.y = drawArea.y + (drawArea.height - ScaledHeight) / 2;
		// The row is centered by swatch widths alone: an area 100 wide with 3 swatches 20 wide
		// starts 20 in.
		rect.x = drawArea.x + (drawArea.width - ScaledWidth * m_colors.Count) / 2;
		rect.width = ScaledWidth;
		rect.height = ScaledHeight;

		for (var i = 0; i < m_colors.Count; i++)
		{
			Color col = m_tintBkg ? m_colors[i] : Color.white;
			m_colorBkg.Draw(ref rect, ref m_localScale, ref col, ref maskArea);
			col = m_tintFrg ? m_colors[i] : Color.white;
			m_colorFrg.Draw(ref rect, ref m_localScale, ref col, ref maskArea);
			rect.x += ScaledWidth + ScaledSpacing;
		}
	}
}

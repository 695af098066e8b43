/*
 * Draws a texture as a fill bar whose visible part follows a 0..1 value in one of four directions,
 * and lets a left click set that value from the mouse position. The Value property clamps the
 * value and sends CNewValueSetted when it changes. DrawMe sizes the bar from the texture and the
 * scale factors, centres it in the area it is given, then crops both the screen rectangle and the
 * texture coordinates by the value. The mouse handlers act only on events this bar sent itself,
 * because it registers as its own listener.
 */
using UnityEngine;

public class CBar : CWidget
{
	/// <summary>
	/// Texture coordinates (0..1) of the part of the texture shown. They are cropped by the same
	/// fraction as the screen rectangle, so the image is cut rather than squeezed.
	/// </summary>
	private Rect m_rect = new Rect();
	
	/// <summary>
	/// Screen rectangle actually drawn: the full bar area reduced to the filled fraction.
	/// </summary>
	private Rect m_barArea = new Rect();
	
	public float m_scaleXY = 1;
	public Texture2D m_texture = null;
	/// <summary>
	/// These four fields are the border sizes passed to Graphics.DrawTexture, which keeps these
	/// edges from stretching.
	/// </summary>
	public int m_left = 0;
	public int m_right = 0;
	public int m_top = 0;
	public int m_bottom = 0;
	public CWidget m_endAlign = null;
	private bool m_isDragging = false;
    public Vector2 m_scaleDebug = Vector2.one;
	
	private float m_value = 1;
	
	public EBarDirection m_barDirection = EBarDirection.LEFT_RIGHT;
	
	private float m_dragDistance = 20;

	public CBar() : base() {}
	
	public float Value
	{
		get{ return m_value; }
		set{
			float tValue = Mathf.Clamp( value, 0, 1 );
			// Only a real change after clamping sends the event; setting 1.5 twice in a row gives
			// one event, with value 1.
			if( m_value != tValue )
			{
				m_value = tValue;
                SendEvent( new CNewValueSetted(this, m_value));
			}
		}
	}
	
	protected override void BeforeAwake()
	{
		base.BeforeAwake();
		AddEventListener( this );
	}
		
	public void CMouseClickReleaseEvent( CMouseClickReleaseEvent e )
	{
		if( e.GetSender() != this )
			return;
		
		if( e.Button == EMouseButton.LEFT_BUTTON && !m_isDragging )
			switch( m_barDirection )
			{
			case EBarDirection.DOWN_TOP:
				// Screen y grows downward, so measuring from the bottom edge makes the value rise
				// as the click moves up.
				Value = ( m_area.yMax - e.MousePosition.y ) / m_area.height;
				break;
			case EBarDirection.LEFT_RIGHT:
				// Example: with an area at x 100 and width 200, a click at x 150 gives Value 0.25.
				Value = ( e.MousePosition.x - m_area.x ) / m_area.width;
				break;
			case EBarDirection.RIGHT_LEFT:
				Value = ( m_area.xMax - e.MousePosition.x ) / m_area.width;
				break;
			case EBarDirection.TOP_DOWN:
				Value = ( e.MousePosition.y - m_area.y ) / m_area.height;
				break;
			}
		
		e.Skip();
	}
	
	public void CMouseClickDragEvent( CMouseClickDragEvent e )
	{
		if( e.GetSender() != this )
			return;

		
		e.Skip();
	}
	
	public void CMouseClickEvent( CMouseClickEvent e )
	{
		if( e.GetSender() != this )
			return;
		
		if( e.Button == EMouseButton.LEFT_BUTTON )
			e.Skip();
	}
	
	
	public void CMouseScrollWheel( CMouseScrollWheel ev )
	{
		float p = ev.GetScroll() * 20;
		
		switch( m_barDirection )
			{
			case EBarDirection.DOWN_TOP:
				m_value -= p;
				break;
			case EBarDirection.LEFT_RIGHT:
				m_value += p;
				break;
			case EBarDirection.RIGHT_LEFT:
				m_value -= p;
				break;
			case EBarDirection.TOP_DOWN:
				m_value += p;
				break;
			}
		
		ev.Skip();
	}
	
	public override Vector2 MinimumArea()
	{
		m_size = ChildsArea();
		// Size is the larger of the children's area and the scaled texture; a 64-wide texture with
		// m_scaleXY 2 and unit scales needs 128.
		m_size.x = Mathf.Max( m_size.x, m_texture.width * m_scaleXY * ScaleX * m_scaleDebug.x );
		m_size.y = Mathf.Max( m_size.y, m_texture.height * m_scaleXY * ScaleY * m_scaleDebug.y );
		return m_size;
	}

	public override void DrawMe( ref Rect drawArea, ref Rect maskArea )
	{		
		// The wheel handler writes m_value without clamping, so it is clamped here before any size
		// is taken from it.
		m_value = Mathf.Clamp01( m_value );
				
		float realSize = m_texture.width * m_scaleXY * ScaleX * m_scaleDebug.x;
		m_area.width = realSize;
		m_barArea.width = realSize;
		realSize = m_texture.height * m_scaleXY * ScaleY * m_scaleDebug.y;
		m_area.height = realSize;
		m_barArea.height = realSize;
		
		// Centres the bar in drawArea; a 300-wide draw area and a 128-wide bar put the bar 86
		// units in.
		realSize = drawArea.x + ( drawArea.width - m_area.width ) / 2;
		m_area.x = realSize;
		m_barArea.x = realSize;
		realSize = drawArea.y + ( drawArea.height - m_area.height ) / 2;
		m_area.y = realSize;
		m_barArea.y = realSize;
		
		if( m_endAlign != null )
			m_endAlign.m_offset.x = ( m_value - 1 ) * m_texture.width * m_scaleXY * m_scaleDebug.x;

		switch( m_barDirection )
			{
			case EBarDirection.DOWN_TOP:
				m_barArea.y = m_area.y + m_area.height - m_value * m_area.height;
				m_barArea.height = m_value * m_area.height;
				
				m_rect.x = 0;
				m_rect.y = 0;
				m_rect.width = 1;
				m_rect.height = m_value;
				break;
			case EBarDirection.TOP_DOWN:
				m_barArea.height = m_value * m_area.height;
				
				m_rect.x = 0;
				m_rect.y = 1 - m_value;
				m_rect.width = 1;
				m_rect.height = m_value;
				break;
			case EBarDirection.RIGHT_LEFT:
				m_barArea.x = m_barArea.x + m_barArea.width - m_value * m_barArea.width;
				m_barArea.width = m_value * m_barArea.width;

				m_rect.x = 1 - m_value;
				m_rect.y = 0;
				m_rect.width = m_value;
				m_rect.height = 1;
				break;
			case EBarDirection.LEFT_RIGHT:
				// Example: value 0.4 on a 200-wide bar draws 80 units and the left 40% of the
				// texture.
				m_barArea.width = m_value * m_barArea.width;
				
				m_rect.x = 0;
				m_rect.y = 0;
				m_rect.width = m_value;
				m_rect.height = 1;
				break;
			}
		
		Graphics.DrawTexture( m_barArea, m_texture, m_rect, m_left, m_right, m_top, m_bottom, m_color );
	}
}

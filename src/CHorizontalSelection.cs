/*
 * Keeps one selected child among its children and moves the selection on the previous and next
 * events raised by the attached generic list, wrapping at the ends only when m_cyclic is set. Each
 * change that lands on an existing child sends CNewItemSelected. MinimumArea measures every child
 * around the selected one so the widget is wide enough for either side. CalculateAreas places only
 * the selected child, by the horizontal and vertical alignment and the margins.
 */
using UnityEngine;

public class CHorizontalSelection : CWidget, ISelectionName, IEventListener
{
	public CGenericList m_genericList = null;

	public float m_defaultSpacing = 0;
	private float tempSpacing;

	public Vector2 m_margin = new Vector2();
	
	public int m_currentSelection = 0;
	public int m_initialSelection = 0;
	public float selectedScale = 1;
	public float unselectedScale = 1;
	
	public bool m_cyclic = false;
	
	public Vector2 m_amplitude = new Vector2();
	public float m_angle = 0;
	public float m_syvotra = 0;
	
	public EHorizontalExtendedAlign align = EHorizontalExtendedAlign.Center;
	
	public EVerticalAlign m_vAlign = EVerticalAlign.Center;
	
	private Rect tempRect = new Rect();
	
	public bool SelectionIsValid 
	{
		get
		{
			return m_currentSelection >= 0 && m_currentSelection < ChildsCount;
		}
	}

    /// <summary>
    /// Activation switches only the list's left and right buttons; the base Activate is not called.
    /// </summary>
    public override void Activate()
    {
        m_genericList.m_leftButton.Activate();
        m_genericList.m_rightButton.Activate();
    }


    public override void Deactivate()
    {
        m_genericList.m_leftButton.Deactivate();
        m_genericList.m_rightButton.Deactivate();
    }
	
	public int Count
	{
		get { return ChildsCount; }
	}

	protected override void StartMe()
	{
		// Selection starts at m_initialSelection and is announced through ChangeToSelection after
		// the list listener is registered.
		m_currentSelection = m_initialSelection;
		
        m_genericList.AddEventListener( this );
			
		ChangeToSelection( m_currentSelection );
	}
	
	public void HandleEvent( IEvent e )
	{
		if( e is CEventNext )
		{
			Next();
			e.Skip();
		}
		else if( e is CEventPrevious )
		{
			Previous();
			e.Skip();
		}
	}

    public string SelectionName
    {
        get
        {
            // Returns the selected child's icon or text code as a string. Returns empty when the
            // index has no child or the child is neither kind.
            CWidget widget = GetChild( m_currentSelection );
            if (widget != null)
            {
                if (widget is CIcon)
                    return ((CIcon)widget).IconCode.ToString();
                else if (widget is CLabel)
                    return ((CLabel)widget).TextCode.ToString();
            }

            return string.Empty;
        }
    }
	
	public void ChangeToSelection( int index )
	{
		CWidget widget = GetChild( index );
			
		// An index with no child leaves m_currentSelection unchanged and sends nothing.
		if( widget != null )
		{
			m_currentSelection = index;
			if ( SelectionIsValid )
				SendEvent( new CNewItemSelected( this, widget ) );
		}
	}
	
	public void Next()
	{
		m_currentSelection++;
				
		CWidget widget = GetChild( m_currentSelection );
			
		// Past the end, a cyclic selection wraps to 0 and a non-cyclic one stays on the last
		// child; with 3 children at index 2, Next gives 0 or 2.
		if( widget == null )
		{
			if( m_cyclic )
				m_currentSelection = 0;
			else 
				m_currentSelection = ChildsCount == 0 ? 0 : ChildsCount - 1;
		}
		
		ChangeToSelection( m_currentSelection );
	}
	
	public void Previous()
	{
		m_currentSelection--;
			
		CWidget widget = GetChild( m_currentSelection );
		
		// Before the start, a cyclic selection wraps to the last child and a non-cyclic one stays
		// at 0.
		if( widget == null )
		{
			if( m_cyclic )
				m_currentSelection = ChildsCount == 0 ? 0 : ChildsCount - 1;
			else
				m_currentSelection = 0;
		}
				
		ChangeToSelection( m_currentSelection );
	}
	
	public override Vector2 MinimumArea()
	{
		m_size.x = 0;
		m_size.y = 0;
		
		float sideRight = 0;
		float sideLeft = 0;
				
		ForeachChild(true, false, true, delegate( CWidget w, int id )
			{
				
				w.MeasureArea();
				m_size.y = Mathf.Max(w.m_size.y, m_size.y );
				
				// Children left of the selection add their full width plus spacing to the left
				// side, and those to the right add it to the right side. The selected child adds
				// half its width to each side. Widths 40, 60 and 40, with selection 1, spacing 10
				// and ScaleX 1, give 80 on each side.
				if ( id < m_currentSelection )
				{
					sideLeft += w.m_size.x + m_defaultSpacing * ScaleX;
				}
				else if ( id == m_currentSelection )
				{
					sideLeft += w.m_size.x / 2;
					sideRight += w.m_size.x / 2;
				}
				else
				{
					sideRight += w.m_size.x + m_defaultSpacing * ScaleX;
				}

			});
			
		
		CWidget tCurrectSelectionWidget = GetChild( m_currentSelection );
		
		
		if ( tCurrectSelectionWidget != null )
		{
			switch ( align )
			{
				case EHorizontalExtendedAlign.Center:
				case EHorizontalExtendedAlign.Justified:
					// Centred layouts double the larger side so the selected child can sit in the
					// middle. The example above gives 160, while Right alignment gives 80 + 30 =
					// 110.
					m_size.x = Mathf.Max( sideLeft, sideRight ) * 2;
					break;
				
				case EHorizontalExtendedAlign.Right:
					m_size.x = sideLeft + tCurrectSelectionWidget.m_size.x / 2;
					break;
				
				case EHorizontalExtendedAlign.Left:
					m_size.x = sideRight + tCurrectSelectionWidget.m_size.x / 2;
					break;
			}
		}
		
		// Margins are added on both sides and scaled like the spacing.
		m_size.x += 2 * m_margin.x * ScaleX;
		m_size.y += 2 * m_margin.y * ScaleY;
		
		return m_size;
	}
	
	public override void CalculateAreas()
	{
		MeasureArea();
		
		float sizes = 0;
		
		ForeachChild( false, false, true, delegate( CWidget w, int i )
			{
				sizes += w.m_size.x;
			});

		switch( align )
		{
			case EHorizontalExtendedAlign.Right:
			case EHorizontalExtendedAlign.Center:
			case EHorizontalExtendedAlign.Left:
				tempSpacing = m_defaultSpacing * ScaleX;
				break;

			case EHorizontalExtendedAlign.Justified:
				// Justified spacing spreads the width left over after the children's widths across
				// the gaps between them, on top of the default spacing.
				tempSpacing = ( m_area.width - sizes ) / ( ChildsCount - 1 ) + m_defaultSpacing * ScaleX;
				break;
		}
		
		CWidget currentWidget = GetChild( m_currentSelection );
		
		// Only the selected child gets an area here.
		if ( SelectionIsValid )
		{
			tempRect.width = currentWidget.m_size.x;
			
			switch( align )
			{
				case EHorizontalExtendedAlign.Center:
				case EHorizontalExtendedAlign.Justified:
					tempRect.x = m_area.x + ( m_area.width - tempRect.width ) / 2;
					break;

				case EHorizontalExtendedAlign.Right:
					// Right alignment keeps the right margin between the child and the area's
					// edge.
					tempRect.x = m_area.x + m_area.width - ( tempRect.width + m_margin.x * ScaleX );
					break;

				case EHorizontalExtendedAlign.Left:
					tempRect.x = m_area.x + m_margin.x * ScaleX;
					break;
			}
			
			tempRect.height = currentWidget.m_size.y;
			
			switch( m_vAlign )
			{
				case EVerticalAlign.Center:
					tempRect.y = m_area.y + ( m_area.height - tempRect.height ) / 2;
					break;

				case EVerticalAlign.Bottom:
					tempRect.y = m_area.y + m_area.height - ( tempRect.height + m_margin.y * ScaleY );
					break;

				case EVerticalAlign.Top:
					tempRect.y = m_area.y + m_margin.y * ScaleY;
					break;
			}
			
			currentWidget.SetArea(ref tempRect);
		}
	}
}

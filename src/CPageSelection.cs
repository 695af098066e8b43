/// <summary>
/// Lays its children out in a grid of m_columns by m_rows and shows one grid per page, so child n
/// is on page n / (m_columns × m_rows). One selection index drives the page, the active children,
/// the arrow buttons of m_genericList, and which child widget holds the cursor. Keyboard
/// directions, mouse clicks, hover and the list's next and previous events all change that index
/// through the CurrentSelection setter. While the widget itself is unselected, the index is kept as
/// -(n+1) and restored on reselection.
/// </summary>
public class CPageSelection : CWidget
{
	public int m_columns = 2;
	public int m_rows = 3;
	public CGenericList m_genericList;

	/// <summary>
	/// -1 means nothing chosen yet; OnUnselection stores a chosen n as -(n+1).
	/// </summary>
	private int m_currentSelection = -1;
	private UnityEngine.Vector2 m_defaultSpacing;
	public UnityEngine.Vector2 m_margin;
	private UnityEngine.Rect tempRect = new UnityEngine.Rect();
	private float[] tempFloats;
	public bool m_autoDivision;
	public bool m_selectOnMouseOver;
	private UnityEngine.Rect tempChildArea = new UnityEngine.Rect();
	public bool m_overrideUpNavigation;
	public bool m_overrideDownNavigation;
	private UnityEngine.Vector2 m_maxChildSize;
	private int m_lastPageShowed;
	public bool m_maxWidth;
	public bool m_selectBeforeClick;
	public bool m_InteractOnMouseSingleClick;

	public int CurrentSelection
	{
		get { return m_currentSelection; }
		set
		{
			// A negative value is decoded as -(n+1): -1 gives 0 and -3 gives 2.
			int newSelection = value;
			if (newSelection < 0)
			{
				newSelection = -(newSelection + 1);
			}
			if (m_currentSelection != newSelection && ChildsCount > 0)
			{
				if (this.SelectionIsValid)
				{
					CWidget widget = this.PossibleSelection(this.CurrentSelection);
					if (widget != null && widget.IsSelected)
					{
						widget.Unselect();
					}
				}
				// Out-of-range values are clamped: with 5 children, 9 becomes 4.
				m_currentSelection = UnityEngine.Mathf.Clamp(newSelection, 0, ChildsCount - 1);
				if (this.SelectionIsValid)
				{
					ShowArrows();
					var cursor = CInterfaceCursorProvider.GetRelatedCursor(this);
					if (cursor != null)
					{
						CWidget widget = PossibleSelection(this.CurrentSelection);
						if (widget != null)
							widget.Select(cursor);
					}
				}
				UpdatePageWidgets();
				this.OnSelection();
			}
		}
	}
	private CWidget PossibleSelection(int i)
	{
		return GetChild(i).Find((CWidget element) => { return element.m_isSelectable; });
	}

	public int CurrentPage
	{
		// While unselected the selection is stored as -(n+1), so it is mapped back to n first, as
		// the CurrentSelection setter does. Example: 7 items and 6 per page give page 1.
		get { return (this.CurrentSelection < 0 ? -(this.CurrentSelection + 1) : this.CurrentSelection) / this.ItensByPage; }
		set
		{
			if (!IsSelected && m_isSelectable)
			{
				var cursor = CInterfaceCursorProvider.GetRelatedCursor(this);
				if (cursor != null)
					cursor.Select(this);
			}
			// Moves by whole pages so the cell on the page is kept: with 2 × 3 cells, selection 7
			// on page 1 moved to page 0 becomes 7 - 6 = 1. A page past the last is clamped to the
			// last child.
			this.CurrentSelection += (value - this.CurrentPage) * this.ItensByPage;
		}
	}

	public int ItensByPage
	{
		get { return m_columns * m_rows; }
	}

	public int TotalPages
	{
		// C# integer division truncates, so 7 children with 6 per page give 2 pages, 6 give 1, and
		// 0 children give (-1) / 6 + 1 = 1.
		get { return (ChildsCount - 1) / ItensByPage + 1; }
	}

	public bool SelectionIsValid
	{
		get { return this.CurrentSelection < ChildsCount && this.CurrentSelection > -1; }
	}

	public int FirstItemOfPage
	{
		get { return CurrentPage * this.ItensByPage; }
	}

	public int LastItemOfPage
	{
		// The last page may be short: page 1 with 7 children ends at 6, not 11.
		get { return UnityEngine.Mathf.Min((CurrentPage + 1) * this.ItensByPage - 1, this.ChildsCount - 1); }
	}

	public override void Activate()
	{
		this.ShowArrows();

		base.Activate();
	}

	public override void Deactivate()
	{
		this.HideLeftArrow();
		this.HideRightArrow();

		base.Deactivate();

	}

	private void ShowArrows()
	{
		// The tab sound plays only when the page differs from the last one shown.
		if (m_lastPageShowed != this.CurrentPage)
		{
			m_lastPageShowed = this.CurrentPage;
			this.PlaySound(EInterfaceSound.TAB_CHANGE);
		}
		
		if (this.CurrentPage > 0)
		{
			this.ShowLeftArrow();
		}
		else
		{
			this.HideLeftArrow();
		}
		
		if (this.CurrentPage < this.TotalPages - 1)
		{
			this.ShowRightArrow();
		}
		else
		{
			this.HideRightArrow();
		}
	}

	private void HideArrows()
	{
		this.HideLeftArrow();
		this.HideRightArrow();
	}

	private void HideLeftArrow()
	{
		if (m_genericList)
			m_genericList.m_leftButton.Deactivate();
	}

	private void HideRightArrow()
	{
		if (m_genericList)
			m_genericList.m_rightButton.Deactivate();
	}

	private void ShowLeftArrow()
	{
		if (m_genericList)
			m_genericList.m_leftButton.Activate();
	}

	private void ShowRightArrow()
	{
		if (m_genericList)
			m_genericList.m_rightButton.Activate();
	}

	protected void CSelectedWidgetEvent(CSelectedWidgetEvent e)
	{
		CWidget sender = e.GetSender();
		// HasChild gives the sender's child index; values outside the child range are ignored.
		int key = this.HasChild(sender);

		if (key >= 0 && key < ChildsCount && this.CurrentSelection != key)
		{
			this.CurrentSelection = key;
		}
	}

	private void UpdatePageWidgets()
	{
		this.ForeachChild(true, false, false, (CWidget w, int id) =>
		{
			// Only the current page's children stay active.
			int page = id / ItensByPage;

			if (page != this.CurrentPage)
			{
				w.Deactivate();
			}
			else
			{
				w.Activate();
			}
		});
	}

	protected override void BeforeAwake()
	{
		base.BeforeAwake();

		m_wantMouse = true;
		AddEventListener(this);

		OnSelection += () =>
		{
			// While selected, this widget's own background and foreground are fully transparent
			// patterns.
			m_backgroundOnSelected = new CPattern(new UnityEngine.Color(0, 0, 0, 0));
			m_foregroundOnSelected = new CPattern(new UnityEngine.Color(0, 0, 0, 0));
			var cursor = CInterfaceCursorProvider.GetRelatedCursor(this);

			// Reassigning the stored value through the setter decodes -(n+1) back to n and
			// reselects that child. The setter raises OnSelection again, but the value then
			// matches, so nothing more happens.
			if (cursor != null)
				this.CurrentSelection = this.m_currentSelection;
		};

		this.OnChildAdded += (CWidget w) =>
		{
			this.ShowArrows();
		};

		this.OnChildRemoved += (CWidget w) =>
		{
			// Keeps the selection inside the smaller child range.
			this.CurrentSelection = UnityEngine.Mathf.Clamp(this.CurrentSelection, 0, ChildsCount - 1);
			this.ShowArrows();
		};

		this.OnUnselection += () =>
		{
			if (this.SelectionIsValid)
			{
				CWidget widget = this.PossibleSelection(this.CurrentSelection);
				if (widget != null && widget.IsSelected)
					widget.Unselect();
			}

			// Encodes the index so it survives unselection: 2 becomes -3.
			m_currentSelection = -m_currentSelection - 1;
		};
	}

	protected override void StartMe()
	{
		if (m_genericList)
			m_genericList.AddEventListener(this);
	}

	protected void CEventNext(CEventNext e)
	{
		NextPage();
		e.Skip();
	}

	protected void CEventPrevious(CEventPrevious e)
	{
		PreviousPage();
		e.Skip();
	}

	public void NextPage()
	{
		CurrentPage += 1;
	}

	public void PreviousPage()
	{
		CurrentPage -= 1;
	}

	public override UnityEngine.Vector2 MinimumArea()
	{
		// The largest child size is kept for the automatic column and row counts in
		// CalculateAreas.
		m_maxChildSize = UnityEngine.Vector2.zero;

		this.ForeachChild(false, false, true, (CWidget w, int i) =>
		{
			w.MeasureArea();
			m_maxChildSize = UnityEngine.Vector2.Max(m_maxChildSize, w.m_size);
		});

		m_size.x = m_maxChildSize.x * m_columns;
		m_size.y = m_maxChildSize.y * m_rows;

		if (m_maxWidth)
		{
			m_size.x = float.MaxValue;
		}

		return m_size;
	}

	public override void CalculateAreas()
	{
		this.MeasureArea();

		// The inner area is inset by the scaled margin on every side.
		tempRect.x = m_area.x + (m_margin.x * ScaleX);
		tempRect.y = m_area.y + (m_margin.y * ScaleY);
		tempRect.width = m_area.width - (m_margin.x * ScaleX * 2);
		tempRect.height = m_area.height - (m_margin.y * ScaleY * 2);

		if (m_autoDivision)
		{
			int c = m_columns;
			int r = m_rows;

			// Counts how many of the largest children fit, truncated: 300 wide with 100-wide
			// children gives 3 columns. A zero size gives 1.
			if (m_maxChildSize.x != 0)
				m_columns = (int)tempRect.width / (int)m_maxChildSize.x;
			else
				m_columns = 1;

			if (m_maxChildSize.y != 0)
				m_rows = (int)tempRect.height / (int)m_maxChildSize.y;
			else
				m_rows = 1;

			// A changed grid regroups children into pages, so activity is recomputed.
			if (c != m_columns || r != m_rows)
				UpdatePageWidgets();
		}

		m_defaultSpacing.x = tempRect.width / m_columns;
		m_defaultSpacing.y = tempRect.height / m_rows;

		ForeachChild(true, false, true, (CWidget w, int id) =>
		{
			// i is the row within the page and j the column: with 2 columns and 3 rows, child 7 is
			// row 0, column 1 of page 1.
			int i = (id / m_columns) % m_rows;
			int j = id % m_columns;

			int page = id / ItensByPage;

			if (page != this.CurrentPage)
			{
				w.Deactivate();
			}
			else
			{
				w.Activate();
			}

			// Each child is centered in its cell at its own measured size.
			tempChildArea.x = tempRect.x + (m_defaultSpacing.x * (j + 0.5f)) - (w.m_size.x / 2);
			tempChildArea.y = tempRect.y + (m_defaultSpacing.y * (i + 0.5f)) - (w.m_size.y / 2);
			tempChildArea.width = w.m_size.x;
			tempChildArea.height = w.m_size.y;

			w.SetArea(ref tempChildArea);
		});
	}

	public void CWidgetNavigationEvent(CWidgetNavigationEvent ev)
	{
		if (Direction(ev.Direction))
			ev.Skip();
	}

	public override bool Direction(EWidgetDirections direction)
	{
		switch (direction)
		{
			case EWidgetDirections.UP:
				if (!m_overrideUpNavigation)
				{
					// Moves up only below the page's top row: with 2 columns, 3 is in row 1 and
					// becomes 1. Otherwise it returns false, so the event is not skipped.
					if (this.CurrentSelection / m_columns % m_rows > 0)
					{
						this.CurrentSelection -= m_columns;
						return true;
					}
					else
						return false;
				}
				else
				{
					this.CurrentSelection -= m_columns;
					return true;
				}

			case EWidgetDirections.LEFT:
				if (this.CurrentSelection % m_columns > 0)
				{
					this.CurrentSelection--;
				}
				else if (this.CurrentPage > 0)
				{
					// From the first column this jumps to the last column of the previous page; on
					// the first page the selection stays. Example: with 2 columns and 3 rows, 6
					// becomes 6 - 5 = 1.
					this.CurrentSelection -= (ItensByPage - (m_columns - 1));
				}

				return true;
			case EWidgetDirections.RIGHT:
				// From the last column this jumps to the first column of the next page: with 2
				// columns and 3 rows, 1 becomes 1 + 5 = 6. Past the end, the setter clamps.
				if ((this.CurrentSelection + 1) % m_columns > 0)
				{
					this.CurrentSelection++;
				}
				else
				{
					this.CurrentSelection += (ItensByPage - (m_columns - 1));
				}

				return true;
			case EWidgetDirections.DOWN:
				if (!m_overrideDownNavigation)
				{
					// True while not on the page's last row: with 2 columns and 3 rows, 4 is in
					// row 2 and returns false.
					if ((this.CurrentSelection / m_columns + 1) % m_rows > 0)
					{
						this.CurrentSelection += m_columns;
						return true;
					}
					else
						return false;
				}
				else
				{
					this.CurrentSelection += m_columns;
					return true;
				}

			default:
				return base.Direction(direction);
		}
	}

	public void CInputInteractEvent(CInputInteractEvent ev)
	{
		// The interact button reports the selected child to listeners.
		if (ev.m_button == m_defaultInteractBtn && this.SelectionIsValid)
			this.SendEvent(new CWidgetSelectedEvent(this, this.GetChild(this.CurrentSelection)));
	}

	protected void CMouseClickEvent(CMouseClickEvent e)
	{
		if (e.GetSender() != this) return;

		var mousePos = e.MousePosition;

		// Only children of the current page are hit-tested.
		this.ForeachChild(true, false, true, FirstItemOfPage, ItensByPage, (CWidget w, int i) =>
		{
			if(w.Area.Contains(mousePos))
			{
				if(m_currentSelection != i)
					this.CurrentSelection = i;

				if(m_InteractOnMouseSingleClick)
					SendEvent(new CWidgetSelectedEvent(this, w));

				// The click also gives this widget the cursor.
				CInterfaceCursorProvider.GetRelatedCursor(this).Select(this);

				e.Skip();

				return true;
			}

			return false;
		});
	}

	protected void CButtonEvent(CButtonEvent ev)
	{
		// With m_selectBeforeClick, a button inside a child other than the selected one is first
		// selected through its cursor, and the click is skipped when that selection succeeds.
		if (!m_selectBeforeClick)
			return;

		ForeachChild(true, false, true, (CWidget w, int pos) => 
		{
			if (w.ContainWidget(ev.GetSender()) && this.m_currentSelection != pos)
			{
				var cursor = CInterfaceCursorProvider.GetRelatedCursor(ev.GetSender());
				if (cursor.Select(ev.GetSender()))
					ev.Skip();

				return true;
			}

			return false;
		});
	}

	protected void CMouseDoubleClickEvent(CMouseDoubleClickEvent e)
	{
		if (e.GetSender() != this) return;

		var mousePos = e.MousePosition;

		this.ForeachChild(true, false, true, FirstItemOfPage, ItensByPage, (CWidget w, int i) =>
		{
			if (w.Area.Contains(mousePos))
			{
				// A double click reports a child only when it is already the selection.
				if (m_currentSelection == i)
				{
					SendEvent(new CWidgetSelectedEvent(this, w));
					e.Skip();
				}

				return true;
			}

			return false;
		});
	}

	public override void MouseOver(UnityEngine.Vector2 position)
	{
		var mousePos = position;
		
		this.ForeachChild(true, false, true, FirstItemOfPage, ItensByPage, (CWidget w, int i) =>
		{
			if (w.Area.Contains(mousePos))
			{
				// Hovering selects the child under the pointer.
				this.CurrentSelection = i;
				return true;
			}
			
			return false;
		});
		
		base.MouseOver(position);
	}
}

/*
 * Shows one child widget at a time inside a bordered panel, with a strip of clickable tabs above
 * it. Selection is the single switch point: clicks, hovering, tab-left/right input and
 * child-selection events all set it, and it calls ActiveChild to enable only the chosen child and
 * move the interface cursor there. m_tabs holds one rect per child: the add and remove handlers
 * keep its count in step, DrawMe rewrites the rects on each draw, and the mouse handlers hit-test
 * against them. MinimumArea and CalculateAreas size the panel and give the children one shared
 * content rect below the tabs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CTabOrganizer : CWidget
{
	public Vector2 m_margin;
	public float m_tabHeight;
	public float m_minimumTabWidth;
	public CPattern m_topLeft = new CPattern ();
	public CPattern m_top = new CPattern ();
	public CPattern m_topOpenBorderLeft = new CPattern ();
	public CPattern m_topOpenBorderMiddle = new CPattern ();
	public CPattern m_topOpenBorderRight = new CPattern ();
	public CPattern m_topRight = new CPattern ();
	public CPattern m_left = new CPattern ();
	public CPattern m_middle = new CPattern ();
	public CPattern m_right = new CPattern ();
	public CPattern m_bottomLeft = new CPattern ();
	public CPattern m_bottom = new CPattern ();
	public CPattern m_bottomRight = new CPattern ();
	public Vector2 m_borderScaleModfier = Vector2.one;
	/// <summary>
	/// m_scale times m_borderScaleModfier, recomputed at the start of DrawMe and used for the frame
	/// pieces.
	/// </summary>
	private Vector2 m_borderScale;
	public bool m_selectTabOnMouseOver;
	private Rect m_tlr = new Rect ();
	private Rect m_tr = new Rect ();
	private Rect m_tobrr = new Rect ();
	private Rect m_toblr = new Rect ();
	private Rect m_tobmr = new Rect ();
	private Rect m_tr2 = new Rect ();
	private Rect m_trr = new Rect ();
	private Rect m_lr = new Rect ();
	private Rect m_mr = new Rect ();
	private Rect m_rr = new Rect ();
	private Rect m_blr = new Rect ();
	private Rect m_br = new Rect ();
	private Rect m_brr = new Rect ();
	public CPattern m_tabLeft = new CPattern ();
	public CPattern m_tabMiddle = new CPattern ();
	public CPattern m_tabRight = new CPattern ();
	public CPattern m_selectedTabLeft = new CPattern ();
	public CPattern m_selectedTabMiddle = new CPattern ();
	public CPattern m_selectedTabRight = new CPattern ();
	/// <summary>
	/// Last selection a sound was played for; it starts at 0, so selecting tab 0 first plays
	/// nothing.
	/// </summary>
	private int m_lastTabSound;
	/// <summary>
	/// One hit-test rect per child; the add/remove handlers keep it the same length as the child
	/// list, and DrawMe fills it in.
	/// </summary>
	private List<Rect> m_tabs = new List<Rect> ();
	public Vector2 m_tabMargin = Vector2.zero;
	public CLabelInstance m_tabNameLabel;
	public CLabelInstance m_selectedTabNameLabel;
	public float m_tabSpacing;
	public Vector2 m_selectedTabOffset;
	public Vector2 m_unselectedTabOffset;
	public Vector2 m_selectedTextOffset;
	public Vector2 m_unselectedTextOffset;
	/// <summary>
	/// Optional display names per child; a tab without one shows the widget's name, and both go
	/// through CRosettaStone.Interpret.
	/// </summary>
	private Dictionary<CWidget, string> m_tabNames = new Dictionary<CWidget, string> ();
	private int m_selectedTab = -1;
	public bool m_drawTabWhenHasOnlyOne = true;
	public EHorizontalAlign m_tabAlign;
	private Rect tempRect = new Rect ();
	public int Selection
	{
		get
		{
			return m_selectedTab;
		}
		set
		{
			// Out-of-range values wrap only when m_isCircular is set: below zero goes to the last
			// child, anything else goes to child 0. With 3 tabs, Selection-- from 0 gives 2 and
			// Selection++ from 2 gives 0. Without wrapping the selection stays where it is.
			if (value >= 0 && value < ChildsCount)
				ActiveChild (value);
			else
				if (m_isCircular)
				if (value < 0 && ChildsCount - 1 >= 0)
					ActiveChild (ChildsCount - 1);
				else
					ActiveChild (0);
			// Compares against the value actually reached, so a refused step or one that lands on
			// the same tab makes no sound.
			if (m_lastTabSound != Selection)
			{
				m_lastTabSound = Selection;
				PlaySound (EInterfaceSound.TAB_CHANGE);
			}
		}
	}

	private void ActiveChild (int id)
	{
		// Invalid ids are ignored. Otherwise each visited child is active only if its index
		// matches, the index is stored, and the related interface cursor, if there is one, is
		// moved onto the new child.
		if (id >= 0 && id < ChildsCount)
		{
			IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor (this);
			ForeachChild (true, false, false, (CWidget w, int i) => {
				w.SetActivity (id == i);
			});
			m_selectedTab = id;
			if (cursor != null)
				cursor.Select (GetChild (id));
		}
	}

	protected void CSelectedWidgetEvent (CSelectedWidgetEvent e)
	{
		var w = e.GetSender ();
		// A result outside 0..ChildsCount-1 leaves the selection alone, and reselecting the
		// current tab is skipped.
		int ind = HasChild (w);
		if (ind >= 0 && ind < ChildsCount && Selection != ind)
			Selection = ind;
	}

	protected override void BeforeAwake ()
	{
		base.BeforeAwake ();
		AddEventListener (this);
		OnChildAdded += (CWidget w) => 
		{
			// The first child becomes the selection; later ones start deactivated so only the
			// selected tab stays active.
			if (Selection == -1)
				Selection = 0;
			else
				if (ChildsCount > 1)
				w.Deactivate ();
			// Earlier children get higher priority: the first gets 99, the second 98, and so on.
			w.PriorityFloat = 100 - ChildsCount;
			// Placeholder so m_tabs has an entry for the new child before DrawMe sizes it.
			m_tabs.Add (new Rect (0, 0, 0, 0));
			ActiveChild (Selection);
		};

		OnChildrenSorted += () => 
		{
			ActiveChild (Selection);
		};

		OnChildRemoved += (CWidget w) => 
		{
			// Pulls the selection back when it points past the shortened list: removing a child
			// while tab 2 of 3 is selected leaves 2 children and selection 1.
			if (Selection >= ChildsCount)
				Selection--;
			m_tabNames.Remove (w);
			// Only the count matters, because DrawMe rewrites every rect by position, so the last
			// entry is dropped whichever child left.
			m_tabs.RemoveAt (m_tabs.Count - 1);
			ActiveChild (Selection);
		};
	}

	public void SetTabName (CWidget w, string name)
	{
		m_tabNames [w] = name;
	}

	public CWidget SelectedWidget {
		get
		{
			return GetChild (Selection);
		}
	}

	private bool DrawTabs {
		get
		{
			return m_drawTabWhenHasOnlyOne || ChildsCount > 1;
		}
	}

	protected override void StartMe ()
	{
		m_wantMouse = true;
		if (Selection == -1)
			Selection = 0;
	}

	public override Vector2 MinimumArea ()
	{
		m_size = base.MinimumArea ();

		// Content size is the largest visited child in each axis, or the base size if that is
		// larger.
		ForeachChild (true, false, true, (CWidget w, int i) => {
			w.MeasureArea ();
			m_size.x = Mathf.Max (w.m_size.x, m_size.x);
			m_size.y = Mathf.Max (w.m_size.y, m_size.y);
		});

		// Margins on both sides, one minimum tab width per tab and the tab strip height are added.
		// With margin (10,5), minimum tab width 80, 3 tabs, tab height 30, scale 1 and a 200x100
		// largest child, the result is 460x140.
		m_size.x += (2 * m_margin.x + m_minimumTabWidth * m_tabs.Count) * ScaleX;
		m_size.y += (2 * m_margin.y + m_tabHeight) * ScaleY;

		return m_size;
	}

	public override void CalculateAreas ()
	{
		MinimumArea ();

		// Each visited child gets the same rect: the area inset by the margin, moved down by the
		// tab strip only when tabs are drawn.
		tempRect.x = m_area.x + m_margin.x * ScaleX;
		tempRect.y = m_area.y + (m_margin.y + (DrawTabs ? m_tabHeight : 0)) * ScaleY;
		tempRect.width = m_area.width - m_margin.x * 2 * ScaleX;
		tempRect.height = m_area.height - ((DrawTabs ? m_tabHeight : 0) + m_margin.y * 2) * ScaleY;
		ForeachChild (false, false, true, (CWidget w, int i) => {
			w.SetArea (ref tempRect);
		});
	}

	protected void CMouseClickEvent (CMouseClickEvent e)
	{
		// Only clicks on the organizer itself are handled, and the first tab rect containing the
		// point wins.
		if (!DrawTabs || e.GetSender () != this)
			return;

		for (int i = 0; i < m_tabs.Count; i ++)
			if (m_tabs [i].Contains (e.MousePosition))
			{
				Selection = i;
				e.Skip ();
				break;
			}
	}

	public override bool MouseOverCondition (Vector2 position)
	{
		// The tab strip counts as part of the widget for hover; with m_selectTabOnMouseOver set,
		// hovering a tab also selects it.
		if (DrawTabs)
			for (int i = 0; i < m_tabs.Count; i ++)
				if (m_tabs [i].Contains (position))
				{
					if (m_selectTabOnMouseOver)
						Selection = i;
					return true;
				}
		return base.MouseOverCondition (position);
	}

	private float TabWidth (CLabelInstance label, string text)
	{
		return label.MinimumArea (text).x;
	}
	protected GUIContent m_content = new GUIContent ();

	public bool m_isCircular = true;

	public override void DrawMe (ref Rect drawArea, ref Rect maskArea)
	{
		m_borderScale.x = m_scale.x * m_borderScaleModfier.x;
		m_borderScale.y = m_scale.y * m_borderScaleModfier.y;

		if (m_debugMode)
			GUI.Box (m_area, transform.name);

		if (DrawTabs)
		{
			float sp = m_tabSpacing * ScaleX;
			// tadd is the fixed part of every tab: both cap textures plus twice the tab margin.
			// tabWidth is the smallest width any tab may have.
			float tadd = ((m_tabLeft.m_base != null ? m_tabLeft.m_base.width : 0) + (m_tabRight.m_base != null ? m_tabRight.m_base.width : 0) + m_tabMargin.x * 2) * ScaleX;
			float tabWidth = Mathf.Max (m_minimumTabWidth * ScaleX, tadd);
			float dy = drawArea.y;

			float totalWidth = 0;

			m_tabNameLabel.SetStyle (m_guiStyle);
			m_selectedTabNameLabel.SetStyle (m_guiStyle);

			m_tabNameLabel.SetScale (RealScale);
			m_selectedTabNameLabel.SetScale (RealScale);

			// This first pass only measures, to find the strip width for alignment. Each tab is
			// its label width plus tadd, at least tabWidth, plus spacing, and the selected tab is
			// measured with its own label. Widths 100, 120 and 90 with spacing 5 sum to 335;
			// dropping the trailing spacing gives 320.
			ForeachChild (true, false, false, (CWidget w, int pos) => {
				string txt;
				m_content.text = CRosettaStone.Interpret (m_tabNames.TryGetValue (w, out txt) ? txt : w.name);
				float width = TabWidth (Selection != pos ? m_tabNameLabel : m_selectedTabNameLabel, m_content.text) + tadd;
				totalWidth += Mathf.Max (width, tabWidth) + sp;
			});

			totalWidth -= sp;

			float ix = drawArea.x;

			// Left starts after the top-left corner piece (or the margin if it has no texture),
			// Center centers the strip in drawArea, and Right ends that same corner width short of
			// the right edge.
			switch (m_tabAlign)
			{
			case EHorizontalAlign.Left:
				ix = drawArea.x + (m_topLeft.m_base != null ? m_topLeft.m_base.width : m_margin.x) * m_borderScale.x;
				break;
			case EHorizontalAlign.Center:
				ix = drawArea.x + (drawArea.width - totalWidth) / 2; 
				break;
			case EHorizontalAlign.Right:
				ix = drawArea.xMax - ((m_topLeft.m_base != null ? m_topLeft.m_base.width : m_margin.x) * m_borderScale.x +  totalWidth);
				break;
			}
			ForeachChild (true, false, false, (CWidget w, int pos) => {
				string txt;
				m_content.text = CRosettaStone.Interpret (m_tabNames.TryGetValue (w, out txt) ? txt : w.name);
				float width = TabWidth (Selection != pos ? m_tabNameLabel : m_selectedTabNameLabel, m_content.text) + tadd;
				// Tabs are chained left to right: the first starts at ix, and each later one
				// starts sp past m_tabs[pos - 1].
				Rect rect = new Rect (pos == 0 ? ix : sp + m_tabs [pos - 1].xMax, dy, Mathf.Max (width, tabWidth), m_tabHeight * ScaleY);

				m_tabs [pos] = rect;
				CPattern pleft;
				CPattern pmiddle;
				CPattern pright;

				float ox = m_selectedTabOffset.x;
				float oy = m_selectedTabOffset.y;

				// Selected tabs use the selected patterns and offset; the check below swaps in the
				// plain set for the other tabs.
				pleft = m_selectedTabLeft;
				pright = m_selectedTabRight;
				pmiddle = m_selectedTabMiddle;

				if (Selection != pos)
				{
					ox = m_unselectedTabOffset.x;
					oy = m_unselectedTabOffset.y;
					pleft = m_tabLeft;
					pright = m_tabRight;
					pmiddle = m_tabMiddle;
				}

				ox *= ScaleX;
				oy *= ScaleY;

				tempRect.x = rect.x + ox;
				tempRect.y = rect.y + oy;
				tempRect.height = rect.height;

				// Each cap's width comes from its texture, or m_tabMargin.x when it has none. The
				// right cap is aligned to the tab's right edge, and the middle fills the space
				// between the caps.
				float widthp = (pleft.m_base != null ? pleft.m_base.width : m_tabMargin.x) * ScaleX;
				tempRect.width = widthp;
				float localx = widthp;
				pleft.Draw (ref tempRect, ref m_scale, ref m_color, ref CURRENT_CLIP);

				tempRect.width = (pright.m_base != null ? pright.m_base.width : m_tabMargin.x) * ScaleX;
				tempRect.x = rect.xMax + ox - tempRect.width;
				pright.Draw (ref tempRect, ref m_scale, ref m_color, ref CURRENT_CLIP);


				tempRect.x = rect.x + localx + ox;
				// tempRect.width still holds the right cap width here, so the middle stops one
				// right-cap width short of rect.xMax.
				tempRect.width = rect.xMax - tempRect.width - tempRect.x;
				pmiddle.Draw (ref tempRect, ref m_scale, ref m_color, ref CURRENT_CLIP);

				// The label is drawn inside the middle piece's rect, shifted by the text offset
				// for its state.
				if (Selection != pos)
				{
					tempRect.x += m_unselectedTextOffset.x + ScaleX;
					tempRect.y += m_unselectedTextOffset.y + ScaleY;
					m_tabNameLabel.Draw (ref tempRect, m_content.text);
				}
				else
				{
					tempRect.x += m_selectedTextOffset.x + ScaleX;
					tempRect.y += m_selectedTextOffset.y + ScaleY;
					m_selectedTabNameLabel.Draw (ref tempRect, m_content.text);
				}
			});
		}

		// The frame is a nine-piece border that starts below the tab strip when tabs are shown.
		// Each piece takes its texture size, or the margin when it has none, times m_borderScale,
		// and the edges and middle stretch between the corners.
		m_tlr.x = drawArea.x;
		m_tlr.y = drawArea.y + (DrawTabs ? m_tabHeight * ScaleY : 0);
		m_tlr.width = (m_topLeft.m_base != null ? m_topLeft.m_base.width : m_margin.x) * m_borderScale.x;
		m_tlr.height = (m_topLeft.m_base != null ? m_topLeft.m_base.height : m_margin.y) * m_borderScale.y;

		m_trr.y = m_tlr.y;
		m_trr.width = (m_topRight.m_base != null ? m_topRight.m_base.width : m_margin.x) * m_borderScale.x;
		m_trr.x = drawArea.x + drawArea.width - m_trr.width;
		m_trr.height = (m_topRight.m_base != null ? m_topRight.m_base.height : m_margin.y) * m_borderScale.y;

		m_tr.y = m_tlr.y;
		m_tr.x = m_tlr.xMax;
		m_tr.width = m_trr.x - m_tr.x;
		m_tr.height = (m_top.m_base != null ? m_top.m_base.height : m_margin.y) * m_borderScale.y;

		// With a valid selected tab, the top edge is split. Plain top pieces run up to the tab and
		// continue from its right edge, and the open-border patterns fill the span under the tab
		// itself.
		bool splitTop = DrawTabs && Selection >= 0 && Selection < m_tabs.Count;
		if (splitTop)
		{
			Rect s = m_tabs [Selection];
			m_tr.width = s.x - m_tr.x;

			m_tr2.y = m_tlr.y;
			m_tr2.x = s.xMax;
			m_tr2.width = m_trr.x - m_tr2.x;
			m_tr2.height = m_tr.height;

			m_toblr.y = m_tlr.y;
			m_toblr.x = s.x;
			m_toblr.width = (m_topOpenBorderLeft.m_base != null ? m_topOpenBorderLeft.m_base.width : 0) * m_borderScale.x;
			m_toblr.height = (m_topOpenBorderLeft.m_base != null ? m_topOpenBorderLeft.m_base.height : m_tr2.height) * m_borderScale.y;

			m_tobrr.y = m_tlr.y;
			m_tobrr.width = (m_topOpenBorderRight.m_base != null ? m_topOpenBorderRight.m_base.width : 0) * m_borderScale.x;
			m_tobrr.x = s.xMax - m_tobrr.width;
			m_tobrr.height = (m_topOpenBorderRight.m_base != null ? m_topOpenBorderRight.m_base.height : m_tr2.height) * m_borderScale.y;

			m_tobmr.y = m_tlr.y;
			m_tobmr.x = m_toblr.xMax;
			m_tobmr.width = m_tobrr.x - m_tobmr.x;
			m_tobmr.height = (m_topOpenBorderMiddle.m_base != null ? m_topOpenBorderMiddle.m_base.height : m_tr2.height) * m_borderScale.y;
		}

		// Without the split, the top edge spans the whole width.
		if (!splitTop)
		{
			m_tr.y = m_tlr.y;
			m_tr.x = m_tlr.xMax;
			m_tr.width = m_trr.x - m_tr.x;
			m_tr.height = (m_top.m_base != null ? m_top.m_base.height : m_margin.y) * m_borderScale.y;
		}

		m_blr.x = drawArea.x;
		m_blr.width = (m_bottomLeft.m_base != null ? m_bottomLeft.m_base.width : m_margin.x) * m_borderScale.x;
		m_blr.height = (m_bottomLeft.m_base != null ? m_bottomLeft.m_base.height : m_margin.y) * m_borderScale.y;
		m_blr.y = drawArea.yMax - m_blr.height;

		m_brr.width = (m_bottomRight.m_base != null ? m_bottomRight.m_base.width : m_margin.x) * m_borderScale.x;
		m_brr.x = drawArea.x + drawArea.width - m_brr.width;
		m_brr.height = (m_bottomRight.m_base != null ? m_bottomRight.m_base.height : m_margin.y) * m_borderScale.y;
		m_brr.y = drawArea.yMax - m_blr.height;

		m_br.x = m_blr.xMax;
		m_br.width = m_brr.x - m_br.x;
		m_br.height = (m_bottom.m_base != null ? m_bottom.m_base.height : m_margin.y) * m_borderScale.y;
		m_br.y = drawArea.yMax - m_blr.height;

		m_lr.x = drawArea.x;
		m_lr.width = (m_left.m_base != null ? m_left.m_base.width : m_margin.x) * m_borderScale.x;
		m_lr.height = m_blr.y - m_tlr.yMax;
		m_lr.y = m_tlr.yMax;

		m_rr.width = (m_bottomRight.m_base != null ? m_bottomRight.m_base.width : m_margin.x) * m_borderScale.x;
		m_rr.x = drawArea.xMax - m_rr.width;
		m_rr.height = m_brr.y - m_trr.yMax;
		m_rr.y = m_tlr.yMax;

		m_mr.x = m_lr.xMax;
		m_mr.width = m_rr.x - m_lr.xMax;
		m_mr.height = m_br.y - m_tr.yMax;
		m_mr.y = m_tr.yMax;

		// Middle and edges are drawn first, the split top pieces after the plain top edge, and
		// corners last, so the corners cover the ends of the edges.
		m_middle.Draw (ref m_mr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_left.Draw (ref m_lr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_right.Draw (ref m_rr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_top.Draw (ref m_tr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);

		if (splitTop)
		{
			m_top.Draw (ref m_tr2, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
			m_topOpenBorderMiddle.Draw (ref m_tobmr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
			m_topOpenBorderLeft.Draw (ref m_toblr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
			m_topOpenBorderRight.Draw (ref m_tobrr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		}

		m_bottom.Draw (ref m_br, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_topLeft.Draw (ref m_tlr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_topRight.Draw (ref m_trr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_bottomLeft.Draw (ref m_blr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);
		m_bottomRight.Draw (ref m_brr, ref m_borderScale, ref m_color, ref CURRENT_CLIP);

		// Stored tab rects are shifted by CURRENT_CLIP.x (x only) after drawing. The mouse
		// handlers test these rects, so hits use the positions from the latest draw.
		ForeachChild (true, false, false, (CWidget w, int i) => {
			Rect r = m_tabs [i];
			r.x += CURRENT_CLIP.x;
			m_tabs [i] = r;
		});	
	}

	protected void CInputInteractEvent (CInputInteractEvent e)
	{
		// The tab-left/right buttons step the selection by one; wrapping at the ends is left to
		// the Selection setter.
		if (e.m_button == EInputButtons.MENU_TAB_LEFT)
		{
			Selection--;
			e.Skip ();
		}
		else
			if (e.m_button == EInputButtons.MENU_TAB_RIGHT)
			{
				Selection++;
				e.Skip ();
			}
	}
}

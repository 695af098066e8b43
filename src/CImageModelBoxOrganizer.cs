/*
 * Draws a list of IImageBoxModel items in rows and tracks one focused item, set by mouse hover or
 * by LEFT/RIGHT and OnSelection cycling. Whenever focus changes, the old item gets MouseOut and a
 * mouse-out event before the new one gets MouseIn and a mouse-in event. Left clicks and MENU_OK
 * are passed to the item's Click, and a clicked event is sent when it returns true. The three
 * event classes carry the affected model to listeners.
 */
using UnityEngine;
using System.Collections.Generic;

//Bridge event
public class CImageModelBoxItemMouseInEvent : CEvent
{
	public IImageBoxModel m_ImageBoxModel;

	public CImageModelBoxItemMouseInEvent(CWidget w, IImageBoxModel model)
		: base(w)
	{
		m_ImageBoxModel = model;
	}
}

//Bridge event
public class CImageModelBoxItemMouseOutEvent : CEvent
{
	public IImageBoxModel m_ImageBoxModel;

	public CImageModelBoxItemMouseOutEvent(CWidget w, IImageBoxModel model)
		: base(w)
	{
		m_ImageBoxModel = model;
	}
}

public class CImageModelBoxItemClickedEvent : CEvent
{
	public IImageBoxModel m_ImageBoxModel;

	public CImageModelBoxItemClickedEvent(CWidget w, IImageBoxModel model)
		: base(w)
	{
		m_ImageBoxModel = model;
	}
}

public class CImageModelBoxOrganizer : CWidget
{
	/// <summary>
	/// Focused item shared by hover, keyboard moves and clicks; each replacement or clearing is
	/// paired with MouseOut and an out event.
	/// </summary>
	private IImageBoxModel m_onMouse;

	private CWidget m_cursorOwner;
	private bool m_lock;

	public EInterfaceSound m_confirmationSound = EInterfaceSound.CLICK_SMALL;
	
	public IList<IImageBoxModel> Model
	{
		get { return m_models; }
		set
		{
			// Clears the focus first so an item from the old list is not left highlighted.
			if(m_onMouse != null)
			{
				m_onMouse.MouseOut();
				SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
				m_onMouse = null;
			}

			m_models = value;
		}
	}
	public IImageBoxModel SelectedModel
	{
		get { return m_onMouse; }
	}

	IList<IImageBoxModel> m_models;
	public int m_itensPerRow;
	
	public Vector2 m_margin = Vector2.zero;
	
	public Vector2 m_defaultSpacing = Vector2.one;
	[SerializeField]
	private Vector2 m_modelItemSize = Vector2.one;
	
	public EHorizontalExtendedAlign m_hAlign = EHorizontalExtendedAlign.Left;
	
	public Vector2 ModelItemSize
	{
		get { return m_modelItemSize; }
		set { m_modelItemSize = value; }
	}


	public int ItensPerRow
	{
		get
		{
			// Zero or negative is stored back as 1, keeping MinimumArea's divisions valid.
			if(m_itensPerRow <= 0) m_itensPerRow = 1;
			return m_itensPerRow;
		}
	}

	
	public override Vector2 MinimumArea()
	{
		Vector2 scaledMargin = new Vector2(m_margin.x * ScaleX, m_margin.y * ScaleY);
		Vector2 scaledModelItemSize = new Vector2(m_modelItemSize.x * ScaleX, m_modelItemSize.y * ScaleY);
		Vector2 scaledDefaultSpacing = new Vector2(m_defaultSpacing.x * ScaleX, m_defaultSpacing.y * ScaleY);
		int modelsCount = m_models.Count;

		m_size.x = ItensPerRow * scaledModelItemSize.x + scaledDefaultSpacing.x * (ItensPerRow - 1) + scaledMargin.x * 2;
		// Rows are (count - 1) / perRow + 1; e.g. 7 items at 3 per row give 3 rows and 2 vertical
		// gaps, and width with item 40, spacing 5, margin 10 is 120 + 10 + 20 = 150.
		m_size.y = ((modelsCount - 1) / ItensPerRow + 1) * scaledModelItemSize.y + scaledDefaultSpacing.y * ((modelsCount - 1) / ItensPerRow) + scaledMargin.y * 2;

		return m_size;
	}

	protected override void BeforeAwake()
	{
		m_wantMouse = true;
		// Registers itself as a listener for its own events.
		AddEventListener(this);

		// For some reason it's false and it shoudln't, we use this var
		m_useCursorBkgAndForeg = false;
		OnSelection += delegate
		{
			Debug.Log("m_lock: " + m_lock + " | ");
			// Selecting the widget moves focus forward, or to the first item when nothing is
			// focused.
			Move(true);
		};
	}

	public override void MouseOver(Vector2 position)
	{
		bool foundModelUnderMouse = false;
		// Scans from last to first so the item drawn last, on top, wins where areas overlap; the
		// first hit ends the search.
		for(int i = m_models.Count - 1; i >= 0; i--)
		{
			IImageBoxModel imageBoxModel = m_models[i];
			if(imageBoxModel.GetLastDrawnArea().Contains(position))
			{
				foundModelUnderMouse = true;
				if(m_onMouse != imageBoxModel)
				{
					// Mouse out the current, if any
					if(m_onMouse != null)
					{
						m_onMouse.MouseOut();
						SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
					}

					// Update mouseover
					m_onMouse = imageBoxModel;

					// Inform mousein
					m_onMouse.MouseIn();
					SendEvent(new CImageModelBoxItemMouseInEvent(this, m_onMouse));
				}
				break;
			}
		}

		// Mouse out otherwise
		if(!foundModelUnderMouse && m_onMouse != null)
		{
			m_onMouse.MouseOut();
			SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
			m_onMouse = null;
		}
	}

	public override bool MouseOverCondition(Vector2 position)
	{
		// Accepts every position; MouseOver decides item by item.
		return true;
	}

	public override void MouseOut()
	{
		if(m_onMouse != null)
		{
			m_onMouse.MouseOut();
			SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
			m_onMouse = null;
		}
	}

	protected void CMouseClickEvent(CMouseClickEvent e)
	{
		// Only clicks sent by this widget are handled, and only when a list is set.
		if(e.GetSender() != this || m_models == null) return;

		for(int i = m_models.Count - 1; i >= 0; i--)
		{
			IImageBoxModel imageBoxModel = m_models[i];
			if(imageBoxModel.GetLastDrawnArea().Contains(e.MousePosition) && e.Button == EMouseButton.LEFT_BUTTON)
			{
				Vector2 auxPosition = e.MousePosition;
				// The search does not stop at a hit, so each left-clicked item under the mouse
				// gets Click; sound, event and Skip follow only when it returns true.
				if(imageBoxModel.Click(ref auxPosition))
				{
					PlaySound(m_confirmationSound);
					SendEvent(new CImageModelBoxItemClickedEvent(this, imageBoxModel));
					e.Skip();
				}
			}
		}
	}

	public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
	{
		if(m_debugMode)
		{
			GUI.Box(drawArea, m_models.Count.ToString());
		}
		if(m_models == null || m_models.Count <= 0) return;

		Vector2 scaledMargin = new Vector2(m_margin.x * ScaleX, m_margin.y * ScaleY);
		Vector2 scaledModelItemSize = new Vector2(m_modelItemSize.x * ScaleX, m_modelItemSize.y * ScaleY);
		Vector2 scaledDefaultSpacing = new Vector2(m_defaultSpacing.x * ScaleX, m_defaultSpacing.y * ScaleY);

		// The valid area
		Rect validArea = new Rect(drawArea.x + scaledMargin.x, drawArea.y + scaledMargin.y, drawArea.width - scaledMargin.x * 2, drawArea.height - scaledMargin.y * 2);

		// Only logged; drawing still goes ahead.
		if(validArea.width < scaledModelItemSize.x || validArea.height < scaledModelItemSize.y)
			Debug.LogError("CImageModelBoxOrganizer: content area is too small to show an item!");

		// Start drawing
		Rect tempRect = new Rect(validArea.x, validArea.y, scaledModelItemSize.x, scaledModelItemSize.y);

		int modelsCount = m_models.Count;
		for(int i = 0; i < modelsCount; i++)
		{
			m_models[i].Draw(this, ref tempRect, ref CURRENT_CLIP);

			// Cells wrap when the next one would pass the right edge, so width decides the
			// columns; e.g. width 100, item 40, spacing 5: x at 0 and 45, then 90 + 40 > 100
			// wraps. Drawing stops when a new row would go past the bottom.
			tempRect.x += scaledDefaultSpacing.x + tempRect.width;
			if(tempRect.xMax > validArea.xMax)
			{
				tempRect.y += scaledDefaultSpacing.y + tempRect.height;
				tempRect.x = validArea.x;

				// No more room below
				if(tempRect.y + tempRect.height > validArea.height + validArea.y) break;
			}
		}
	}

	private void Move(bool forward)
	{

		if(m_models.Count == 0)
			return;

		if(m_onMouse != null)
		{
			m_onMouse.MouseOut();
			SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
		}
		//check if exist any shopItem that is onMouse

		int shopItemIndex = m_models.IndexOf(m_onMouse);
		m_onMouse = null;

		int newShopItemIndex = 0;
		// No focused item starts at 0; otherwise the index steps and wraps, e.g. 3 items, index 2
		// forward becomes 0.
		if(shopItemIndex == -1)
		{
			newShopItemIndex = 0;
		}
		else
		{
			//have a focused one, just go to next or past
			if(forward)
				newShopItemIndex = shopItemIndex + 1;
			else
				newShopItemIndex = shopItemIndex - 1;
		}

		//overflows
		if(newShopItemIndex >= m_models.Count)
			newShopItemIndex = 0;
		//underflows
		else if(newShopItemIndex < 0)
			newShopItemIndex = m_models.Count - 1;


		m_onMouse = m_models[newShopItemIndex];
		m_onMouse.MouseIn();
		SendEvent(new CImageModelBoxItemMouseInEvent(this, m_onMouse));
	}

	public override bool Direction(EWidgetDirections direction)
	{
		switch(direction)
		{
		// UP and DOWN change nothing, but every direction reports true.
		case EWidgetDirections.UP:
			break;
		case EWidgetDirections.LEFT:
			Move(false);
			break;
		case EWidgetDirections.RIGHT:
			Move(true);
			break;
		case EWidgetDirections.DOWN:
			break;
		}

		return true;
	}

	public void CInputInteractEvent(CInputInteractEvent ev)
	{
		if(ev.m_button == EInputButtons.MENU_OK)
		{
			if(m_onMouse != null)
			{
				// Clicks the focused item at the centre of its last drawn area; unlike a mouse
				// click, no sound is played.
				Vector2 centerIcon = m_onMouse.GetLastDrawnArea().center;
				if(m_onMouse.Click(ref centerIcon))
				{
					SendEvent(new CImageModelBoxItemClickedEvent(this, m_onMouse));
				}
			}
		}
		else if(ev.m_button == EInputButtons.MENU_BACK)
		{
			// Focus is cleared only while m_lock is set; m_lock is reset either way.
			if(m_lock && m_onMouse != null)
			{
				m_onMouse.MouseOut();
				SendEvent(new CImageModelBoxItemMouseOutEvent(this, m_onMouse));
				m_onMouse = null;
			}
			m_lock = false;
		}
	}

	protected override bool BaseDefaultInteraction(IInterfaceCursor cursor)
	{

		Debug.Log("DefaultIteract " + m_lock);
		// Always reports false.
		bool returnValue = false;

		return returnValue;
	}
}

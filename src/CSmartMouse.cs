/*
 * Routes mouse input to the widgets of a CWidgetDrawer. Each frame it sends release, drag and hold
 * events to the widget that took each button's press. On a new press it searches the top layer
 * depth-first for a widget that consumes the click, and it detects double clicks and click-outs.
 * Hover and scroll events are handled only while no button is captured.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CWidgetDrawer))]
public class CSmartMouse : MonoBehaviour {
	private CWidgetDrawer m_widgetDrawer;
	/// <summary>
	/// Maps each button to the widget that took its current press; an entry lasts from press to
	/// release.
	/// </summary>
	private Dictionary<EMouseButton, CWidget> ClickConsumer = new Dictionary<EMouseButton, CWidget>();

	/// <summary>
	/// Maps each button to the last consuming widget and the real time of that press, for double
	/// clicks and click-outs.
	/// </summary>
	private Dictionary<EMouseButton, CTuple<CWidget, float>> m_lastMouseClicked 
		= new Dictionary<EMouseButton, CTuple<CWidget, float>>();

	private float m_doubleClickPeriod = 0.5f;

	private Vector2 m_lastMousePos;
	private Vector2 m_mouseDelta;
	private Vector2 m_mousePos;
	private CWidget m_mouseFocus;
	public bool m_debug = false;

	IEnumerator Start()
	{
		// Waits one frame before fetching the drawer; without a drawer, the component removes
		// itself.
		yield return null;
		m_widgetDrawer = GetComponent<CWidgetDrawer>();
		if (m_widgetDrawer == null)
			Destroy(this);
	}

	public void CheckMouseOver(Vector2 mousePos)
	{
		if (m_lastMousePos == mousePos || m_widgetDrawer == null)
			return;

		m_lastMousePos = mousePos;

		bool found = false;

		// Stops at the first top-layer widget that reports a mouse-over target, and sends MouseOut
		// and MouseIn when the focus changes.
		m_widgetDrawer.ForeachWidgetOnTopLayer(true, true, delegate(CWidget w, int i)
			{
				CWidget focus = w.MouseOverDFS(mousePos);
				if (focus == null)
					return false;

				if (m_mouseFocus != focus)
				{
					if (m_mouseFocus != null)
						m_mouseFocus.MouseOut();
					m_mouseFocus = focus;
					m_mouseFocus.MouseIn(mousePos);
				}
				found = true;
				return true;
			});

		if (m_mouseFocus != null)
		{
			if (!found)
			{
				m_mouseFocus.MouseOut();
				m_mouseFocus = null;
			}
			else
				m_mouseFocus.MouseOver(mousePos);
		}
	}

	/// <summary>
	/// Children are searched before their parent, so the deepest active widget under the point that
	/// skips its click event wins; null means no widget consumed the click.
	/// </summary>
	public CWidget MouseClickBeginDFS(CWidget root, Vector2 position, EMouseButton button)
	{
		if (!root.IsActive)
			return null;

		if (!root.Area.Contains(position))
			return null;

		CWidget clickConsumer = null;

		root.ForeachChild(true, !root.m_reverseDrawOrder, true, delegate(CWidget w, int i)
			{
				clickConsumer = MouseClickBeginDFS(w, position, button);
				return clickConsumer != null;
			});
		if (clickConsumer != null)
			return clickConsumer;

		if (root.WantMouseClick())
		{
			CTuple<CWidget, float> lastClick;
			// For example, a press at 10.2 s and another on the same widget at 10.6 s count as a
			// double click, because 10.2 ≥ 10.6 − 0.5.
			if (m_lastMouseClicked.TryGetValue(button, out lastClick) 
			    && root == lastClick.First 
			    && lastClick.Second >= Time.realtimeSinceStartup - m_doubleClickPeriod)
			{
				CMouseDoubleClickEvent doubleClickEvent = new CMouseDoubleClickEvent(lastClick.First, button, m_mousePos);
				lastClick.First.SendEvent(doubleClickEvent);
				root.SendEvent(doubleClickEvent);

				if (doubleClickEvent.IsSkipped())
					return root;
			}

			CMouseClickEvent clickEvent = new CMouseClickEvent(root, button, position);
			root.SendEvent(clickEvent);
			if (clickEvent.IsSkipped())
				return root;
		}

		return null;
	}

	void Update()
	{
		m_lastMousePos = m_mousePos;
		m_mousePos = Input.mousePosition;
		// Flips y to a top-left origin; for example, y 100 on a 1080-pixel-high screen becomes
		// 980.
		m_mousePos.y = Screen.height - m_mousePos.y;

		m_mouseDelta = m_mousePos - m_lastMousePos;

		foreach(EMouseButton btn in Enum.GetValues(typeof(EMouseButton)))
		{
			int buttonId = (int)btn;
			// Release is handled before hold, so the consumer gets its release and loses its entry
			// in the same frame.
			if (Input.GetMouseButtonUp(buttonId) && ClickConsumer.ContainsKey(btn))
			{
				CWidget clickConsumer = ClickConsumer[btn];
				clickConsumer.SendEvent(new CMouseClickReleaseEvent(clickConsumer, btn, m_mousePos));
				
				if (m_debug)
					Debug.LogWarning("CMouseClickReleaseEvent of " + (clickConsumer != null? clickConsumer.name : "NULL"));

				ClickConsumer.Remove(btn);
			}

			if (Input.GetMouseButton(buttonId) && ClickConsumer.ContainsKey(btn))
			{
				CWidget clickConsumer = ClickConsumer[btn];
				// Drag is sent only when the cursor moved; the clicking event is sent on every
				// held frame.
				if (m_mouseDelta != Vector2.zero)
				{
					clickConsumer.SendEvent(new CMouseClickDragEvent(clickConsumer, btn, m_mousePos, m_mouseDelta));

					if (m_debug)
						Debug.LogWarning("CMouseClickDragEvent of " + (clickConsumer != null? clickConsumer.name : "NULL"));
				}

				clickConsumer.SendEvent(new CMouseClickingEvent(clickConsumer, btn, m_mousePos));
			}


			if (Input.GetMouseButtonDown(buttonId))
			{
				CWidget consumer = null;

				m_widgetDrawer.ForeachWidgetOnTopLayer(true, true, delegate(CWidget w, int i)
					{
						consumer = MouseClickBeginDFS(w, m_mousePos, btn);
						return consumer != null;
					});

				if (m_debug)
					Debug.LogWarning("Register " + (consumer != null? consumer.name : "NULL") + " as Mouse Consumer");

				CTuple<CWidget, float> lastClick;
				// A press on a different widget, or on none, sends a click-out to the widget
				// clicked before and forgets that widget.
				if (m_lastMouseClicked.TryGetValue(btn, out lastClick) && lastClick.First != consumer)
				{
					m_lastMouseClicked.Remove(btn);

					lastClick.First.SendEvent(new CMouseClickOutEvent(lastClick.First, consumer, btn, m_mousePos));

					if (m_debug)
						Debug.LogWarning("Send event mouse out of " + (lastClick != null? lastClick.First.name : "NULL"));
				}

				if (consumer != null)
				{
					ClickConsumer[btn] = consumer;
					m_lastMouseClicked[btn] = new CTuple<CWidget, float>(consumer, Time.realtimeSinceStartup);
				}
			}
		}

		// Hover and scroll are held back while any button is captured by a consumer.
		if (ClickConsumer.Count == 0)
		{
			CheckMouseOver(m_mousePos);

			if (m_mouseFocus != null)
			{
				float scrollWheel = Input.GetAxis("Mouse ScrollWheel");
				if (scrollWheel != 0)
					m_mouseFocus.SendEvent(new CMouseScrollWheel(m_mouseFocus, scrollWheel));
			}
		}
	}
}

/*
 * Remap cell for one button in an input's gameplay or menu mapping. It tints its label each frame
 * by the button's state. When its widget is selected, it opens the capture dialog and maps the
 * captured element as this button once capture succeeds.
 */
using UnityEngine;

public class CRemapButtonComponent : CRemapComponent
{
	public CRemapButtonComponent()
	{
	}

	protected override bool SearchAxis
	{
		get
		{
			return true;
		}
	}

	public override string ToString()
	{
		IInputButton button = base.Map.GetButton(this.m_btn);
		return (button == null) ? CRemapComponent.s_nullMap : ("<" + button);
	}

	private void Update()
	{
		IInputButton button = base.Map.GetButton(this.m_btn);
		Color color = Color.red;
		if (button != null && button.IsComplete())
		{
			// Red when the button is unmapped or incomplete, cyan while it is held, and white
			// otherwise.
			color = ((!button.Value()) ? Color.white : Color.cyan);
		}
		this.Widget.ExecuteOn<CLabel>(delegate(CLabel w)
		{
			w.m_label.m_color = color;
		});
	}

	public void SetInfo(IInput input, EInputButtons btn, bool menuMap)
	{
		base.SetBaseInfo(input, menuMap);
		this.m_btn = btn;
	}

	protected void CWidgetSelectedEvent(CWidgetSelectedEvent e)
	{
		// Every remap cell on the page receives this event, so only the selected cell opens a
		// dialog.
		if (e.m_selected != this.Widget)
		{
			return;
		}
		CTypedFuture<IInputCollection> future = base.CreateDialog("Remap< >" + this.m_btn);
		future.OnCompletion = delegate(CAsyncResponse r)
		{
			if (r is CAsyncSuccessObject)
			{
				IInputElement inputElement = future.Value as IInputElement;
				// A cancelled dialog completes with an error, so the mapping stays unchanged.
				base.Map.MapTo(this.m_btn, inputElement.AsButton());
			}
		};
		e.Skip();
	}

	private EInputButtons m_btn;
}

/*
 * Shared base for remap cells. It links a cell to one input and to either that input's gameplay or
 * menu mapping, and it runs the capture dialog. CreateDialog shows the dialog and starts a
 * coroutine that polls the input's axes and buttons. The first axis past half deflection or the
 * first pressed button completes a promise with that element, and the cancel button completes it
 * with an error instead. Subclasses turn the returned future into a mapping change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class CRemapComponent : CBaseWidgetComponent<CWidget>
{
	protected CRemapComponent()
	{
	}

	protected abstract bool SearchAxis { get; }

	private void Start()
	{
		// Registering this component on its own widget lets the subclasses' selection handlers
		// receive events. The label is then given this component as its text code.
		this.m_remapDialogPrefab = (Resources.Load(CRemapComponent.s_remapDialogPath) as GameObject);
		this.Widget.AddEventListener(this);
		this.Widget.ExecuteOn<CLabel>(delegate(CLabel label)
		{
			label.TextCode = this;
		});
	}

	protected CInputMapping Map
	{
		get
		{
			// SetBaseInfo must run before this is read. The page calls SetInfo right after
			// AddComponent, which is before this Start runs.
			return (!this.m_menuMap) ? this.m_input.GetGameplayMapping() : this.m_input.GetMenuMapping();
		}
	}

	protected void SetBaseInfo(IInput input, bool menuMap)
	{
		this.m_input = input;
		this.m_menuMap = menuMap;
	}

	protected CTypedFuture<IInputCollection> CreateDialog(string msg)
	{
		// m_dialog and m_promise hold only the most recently opened dialog, and the cancel handler
		// acts on those two.
		GameObject dialogPrefab = this.m_remapDialogPrefab as GameObject;
		this.m_dialog = (UnityEngine.Object.Instantiate(dialogPrefab) as GameObject).GetComponentInChildren<CWidget>();
		// The component listens on the dialog so that the dialog's cancel button reaches
		// CButtonEvent_btnCancelRemapDialog.
		this.m_dialog.AddEventListener(this);
		this.m_dialog.ExecuteOnTagged<CLabel>("msg", delegate(CLabel t)
		{
			t.TextCode = msg;
		});
		CWidgetDrawer.PromoteWidgetToTopLayer(this.m_dialog);
		// The coroutine completes this promise. The caller only gets the typed future, which
		// reports success or failure through OnCompletion.
		this.m_promise = CAsyncController.GetInstance().StartAsync();
		base.StartCoroutine(this.RemapCo(this.m_promise, this.m_dialog));
		return new CTypedFuture<IInputCollection>(this.m_promise.GetFuture());
	}

	public void CButtonEvent_btnCancelRemapDialog(CButtonEvent e)
	{
		// The dialog is destroyed before the error is triggered, and destroying it also ends the
		// polling loop.
		CWidget.DestroyWidget(this.m_dialog, true);
		this.m_promise.Trigger(new CAsyncErrorObject());
		e.Skip();
	}

	private IEnumerator RemapCo(IPromise promise, CWidget widget)
	{
		// Polling starts on the frame after the dialog opens, so input from the opening frame is
		// not read.
		yield return null;
		// Cancelling destroys the dialog, which ends the polling.
		while (widget != null)
		{
			if (this.SearchAxis)
			{
				// Axes are checked before buttons, so if an axis and a button fire on the same
				// frame, the axis wins.
				IList<IInputAxis> allAxis = this.m_input.GetMyAxis();
				foreach (IInputAxis axis in allAxis)
				{
					// Only the x component counts, and it must exceed 0.5.
					if (axis.Value().x > 0.5f)
					{
						// Waits one more frame before closing the dialog and completing the
						// promise with the detected element.
						yield return null;
						CWidget.DestroyWidget(widget, true);
						promise.Trigger(new CAsyncObjectResponse(axis));
						yield break;
					}
				}
			}
			IList<IInputButton> allButtons = this.m_input.GetMyButtons();
			foreach (IInputButton btn in allButtons)
			{
				if (btn.Down())
				{
					yield return null;
					CWidget.DestroyWidget(widget, true);
					promise.Trigger(new CAsyncObjectResponse(btn));
					yield break;
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// Text shown for an unmapped axis direction or button.
	/// </summary>
	protected const string s_nullMap = "<--------";

	private const string s_remapDialogPath = "RemapDialog";

	private IInput m_input;

	private UnityEngine.Object m_remapDialogPrefab;

	private CWidget m_dialog;

	private IPromise m_promise;

	private bool m_menuMap;
}

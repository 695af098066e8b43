/*
 * Remap cell for one direction of a four-way composite axis in an input's gameplay or menu
 * mapping. Each frame it tints its label by the live axis value. When its own widget is selected,
 * it opens the base class's capture dialog. On success it rebuilds the composite axis with only
 * this direction replaced by the captured element and maps it back.
 */
using System.Collections.Generic;
using UnityEngine;

public class CRemapAxisComponent : CRemapComponent
{
	public CRemapAxisComponent()
	{
	}

	protected override bool SearchAxis
	{
		get
		{
			return true;
		}
	}

	private void Update()
	{
		IInputAxis myAxis = this.MyAxis;
		// Red means the direction is unmapped or incomplete. Otherwise the colour blends from
		// white towards cyan by the x value: 0 gives white and 1 gives cyan, since Color.Lerp
		// clamps its factor to that range.
		Color color = (myAxis == null || !myAxis.IsComplete()) ? Color.red : Color.Lerp(Color.white, Color.cyan, myAxis.Value().x);
		this.Widget.ExecuteOn<CLabel>(delegate(CLabel w)
		{
			w.m_label.m_color = color;
		});
	}

	private IInputAxis MyAxis
	{
		get
		{
			// Null when the selected mapping has no composite axis for m_axis.
			CUnityCompositeAxis4way axis = base.Map.GetAxis(this.m_axis);
			if (axis != null)
			{
				switch (this.m_dir)
				{
				case EAxis2DDirections.LEFT:
					return axis.Left;
				case EAxis2DDirections.RIGHT:
					return axis.Right;
				case EAxis2DDirections.UP:
					return axis.Up;
				case EAxis2DDirections.DOWN:
					return axis.Down;
				}
			}
			return null;
		}
	}

	public override string ToString()
	{
		IInputAxis myAxis = this.MyAxis;
		// Unmapped directions show the shared placeholder text. Mapped ones show "<" followed by
		// the axis's own text.
		return (myAxis == null) ? CRemapComponent.s_nullMap : ("<" + myAxis);
	}

	public void SetInfo(IInput input, EInputAxis axis, EAxis2DDirections dir, bool menuMap)
	{
		base.SetBaseInfo(input, menuMap);
		this.m_axis = axis;
		this.m_dir = dir;
	}

	protected void CWidgetSelectedEvent(CWidgetSelectedEvent e)
	{
		if (this == null)
		{
			return;
		}
		// Every remap cell on the page hears every selection, so only the cell whose widget was
		// selected goes on.
		if (e.m_selected != this.Widget)
		{
			return;
		}
		// The direction letter is appended only when the axis is already mapped. For example, a
		// mapped axis chosen for UP gets "U" after the axis name.
		string str = this.m_axis.ToString();
		CUnityCompositeAxis4way axis = base.Map.GetAxis(this.m_axis);
		if (axis != null)
		{
			switch (this.m_dir)
			{
			case EAxis2DDirections.LEFT:
				str += "L";
				break;
			case EAxis2DDirections.RIGHT:
				str += "R";
				break;
			case EAxis2DDirections.UP:
				str += "U";
				break;
			case EAxis2DDirections.DOWN:
				str += "D";
				break;
			}
		}
		CTypedFuture<IInputCollection> dialogFuture = base.CreateDialog("Remap< >" + str);
		dialogFuture.OnCompletion = delegate(CAsyncResponse r)
		{
			if (r is CAsyncSuccessObject)
			{
				IInputElement inputElement = dialogFuture.Value as IInputElement;
				// When the axis was unmapped, the other three directions are filled with null axes
				// so the new composite is still complete on all four sides.
				List<CTuple<EAxis2DDirections, IInputAxis>> list = new List<CTuple<EAxis2DDirections, IInputAxis>>
				{
					new CTuple<EAxis2DDirections, IInputAxis>(EAxis2DDirections.LEFT, (axis != null) ? axis.Left : new CUnityNullAxis()),
					new CTuple<EAxis2DDirections, IInputAxis>(EAxis2DDirections.RIGHT, (axis != null) ? axis.Right : new CUnityNullAxis()),
					new CTuple<EAxis2DDirections, IInputAxis>(EAxis2DDirections.UP, (axis != null) ? axis.Up : new CUnityNullAxis()),
					new CTuple<EAxis2DDirections, IInputAxis>(EAxis2DDirections.DOWN, (axis != null) ? axis.Down : new CUnityNullAxis())
				};
				CTuple<EAxis2DDirections, IInputAxis> item = new CTuple<EAxis2DDirections, IInputAxis>(this.m_dir, inputElement.AsAxis());
				// The direction's old entry is removed by its enum value used as an index, and the
				// captured element goes at the end. Every entry carries its own direction tag.
				list.RemoveAt((int)this.m_dir);
				list.Add(item);
				CUnityCompositeAxis4way newAxis = new CUnityCompositeAxis4way(list);
				// The axis is replaced as a whole with the new composite rather than changed in
				// place.
				base.Map.MapTo(this.m_axis, newAxis);
			}
		};
		e.Skip();
	}

	private EInputAxis m_axis;

	private EAxis2DDirections m_dir;
}

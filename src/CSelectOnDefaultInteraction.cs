/*
 * Makes the widget's default interaction select that same widget with its related cursor.
 */
using UnityEngine;

public class CSelectOnDefaultInteraction : CBaseWidgetComponent<CWidget>
{
    private void Start()
    {
        Widget.OnDefaultInteraction += ()
            =>
            {
                CInterfaceCursorProvider.GetRelatedCursor(Widget).Select(Widget);
            };
    }
}

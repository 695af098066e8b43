/*
 * Fills an input-selection dialog every frame. It walks the widgets tagged "btnDialog0" to
 * "btnDialog3", using the same index into the list of all inputs. For each one it shows a "block"
 * overlay when that input is disconnected, and a "used" overlay when the input is in use and this
 * dialog's cursor cannot switch to it. Both labels are blanked first, so they show only the
 * selected slot's name and state, or stay empty when no slot is selected.
 */
using System.Collections;
using UnityEngine;

public class CInputIconController : CBaseWidgetComponent<CWidget> 
{
    public CLabel m_inputName;

    public CLabel m_inputStateLabel;

    void Update()
    {
        IInterfaceCursor cur = CInterfaceCursorProvider.GetRelatedCursor(Widget);
        System.Collections.Generic.IList<IInput> inps = CInputController.GetInstance().GetAllInputs();

        m_inputName.TextCode = string.Empty;
        m_inputStateLabel.TextCode = string.Empty;

        for (int pos = 0; pos < 4; pos++)
        {            
            Widget.ExecuteOnTagged<CWidget>("btnDialog" + pos, delegate(CWidget w) {
                w.ExecuteOnTagged<CWidget>("block", delegate(CWidget t) {
                    t.m_isActive = !inps[pos].IsConnected;
                });

                w.ExecuteOnTagged<CWidget>("used", delegate(CWidget t) {
                    t.m_isActive = !cur.CanChangeToInput(inps[pos]) && inps[pos].InUse;
                });

                if (w.IsSelected)
                {
                    // The selected slot's index names the input, for example "INPUT2". A connected
                    // input that is free gets an empty state text.
                    m_inputName.TextCode = "INPUT" + pos;

                    if (!inps[pos].IsConnected)
                    {
                        m_inputStateLabel.TextCode = "NotConnected";
                    }
                    else if (!cur.CanChangeToInput(inps[pos]) && inps[pos].InUse)
                    {
                        m_inputStateLabel.TextCode = "InUseDescription";
                    }
                }
            });
        }
    }
}

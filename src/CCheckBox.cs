using UnityEngine;
using System;

public class CCheckBox : CWidgetGroup
{
    #region members

    /// <summary>
    /// lambda function whe need to execute every frame, to get the status
    /// </summary>
    System.Func<bool> m_infoProvider = () => false;

    #endregion members

    #region methods

    /// <summary>
    /// the provider is gonna store the function that obtain the status to activate the widget
    /// </summary>
    /// <param name="infoProvider"></param>
    public void SetInfoProvider(Func<bool> infoProvider)
    {
        m_infoProvider = infoProvider;
    }

    /// <summary>
    /// each frame, we are gonna try to get the status.
    /// </summary>
    public override void InnerUpdate()
    {
        base.InnerUpdate();

        // Every child tagged "iconChecked" shows or hides each frame by the provider's result; the
        // default provider returns false.
        this.ExecuteOnTagged<CWidget>("iconChecked",
            (w) => {
                w.SetActivity(m_infoProvider());
            });

    }
    #endregion methods

}

using System;

/// <summary>
/// This class has the arguments for the Settings CVariables events.
/// </summary>
public class CSettingsEventsArgs : EventArgs
{
    private string m_variableCode;
    /// <summary>
    /// Tells handlers whether the variable was saved, loaded or flushed.
    /// </summary>
    private ESettingsEventType m_enventType;

    /// <summary>
    /// Makes a new CSettingsEventArgs instance with these variables.
    /// </summary>
    /// <param name="variableCode">The name of the variable (in CSettings.CVARS.CVar Dictionary)</param>
    /// <param name="enventType">The type of the event occurred</param>
    public CSettingsEventsArgs(string variableCode, ESettingsEventType enventType)
    {
        // Upper-cased so codes compare without case; a null code throws here.
        m_variableCode = variableCode.ToUpper();
        m_enventType = enventType;
    }

    /// <summary>
    /// This property returns the variableCode that generated this event.
    /// </summary>
    public string VariableCode
    {
        get
        {
            return m_variableCode;
        }
    }

    /// <summary>
    /// This property returns the "nature" of the event, so you can check this 
    /// before assumating the "message" this event is passing. 
    /// Can be:
    /// ESettingsEventType.Save
    /// ESettingsEventType.Load
    /// ESettingsEventType.Flush
    /// </summary>
    public ESettingsEventType EnventType
    {
        get
        {
            return m_enventType;
        }
    }
}

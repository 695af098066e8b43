/*
 * Cursor map tied to one profile: SetProfile registers a cursor for it on the host widget, shows
 * its name or BOT on the label and passes the profile to each listener added through
 * AddEventListener.
 */
using UnityEngine;
using System.Collections.Generic;
public class CUniqueProfileCursorMap : CCursorMap
{
    private IProfile m_uniqueProfile = null;
    public IProfile UsedProfile
    {
        get
        {
            return m_uniqueProfile;
        }
    }

    public CLabel m_nameLabel;

    /// <summary>
    /// Reapplies a profile set before Start.
    /// </summary>
    override public void Start()
    {
        if (m_uniqueProfile != null)
        {
            SetProfile(m_uniqueProfile);
        }
    }

    private List<IProfileSetter> m_setters = new List<IProfileSetter>();
    public void AddEventListener(IProfileSetter setter)
    {
        m_setters.Add(setter);
    }

    public void SetProfile(IProfile profile)
    {
        // A null profile makes the provider create an all-profiles cursor.
        CInterfaceCursorProvider.CreateCursor(m_hostWidget, profile);
        m_uniqueProfile = profile;
        if (m_nameLabel)
        {
            m_nameLabel.TextCode = profile != null ? "<" + profile.ProfileName() : "BOT";
        }
        for (int i = 0; i < m_setters.Count; i++)
        {
            m_setters[i].SetProfile(profile);
        }
    }
}

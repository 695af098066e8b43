/*
 * Collects guest profiles passed to ChooseProfile into a static list, skipping null, non-guest and
 * already listed profiles. It mirrors their names into a serialized string list. The list is
 * static, so it outlives each instance; Start copies the names collected so far into the new
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CProfileLogger : MonoBehaviour{

    public List<string> m_profilesToLogDebug = new List<string> ();
    private static List<IProfile> m_profilesToLog = new List<IProfile>();

	void Start () 
    {
        CProfileController ctrl = CProfileController.GetInstance();

        for (int i = 0; i < m_profilesToLog.Count; i++)
        {
            m_profilesToLogDebug.Add(m_profilesToLog[i] != null? m_profilesToLog[i].ProfileName() : "NULL");
        }
	}
	
	public void Update () 
    {
	}

    public void ChooseProfile(IProfile profile)
    {
        Debug.Log("Recive Profile Log event " + (profile != null ? profile.ProfileName() + " " + profile.IsGuest() : "NULL"));
        if (profile != null && profile.IsGuest() && !m_profilesToLog.Contains(profile))
        {
            m_profilesToLog.Add(profile);
            m_profilesToLogDebug.Add(profile != null? profile.ProfileName() : "NULL" );

            string t = "Profiles to log: ";
            // Each name is preceded by a comma, e.g. "Profiles to log: , A, B".
            for (int i = 0; i < m_profilesToLog.Count; i++)
                t += ", " + m_profilesToLog[i].ProfileName();
            Debug.Log(t);
        }
    }
}

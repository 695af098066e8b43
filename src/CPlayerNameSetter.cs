/*
 * Writes the active profiles' names into the labels in order. A null profile, and every label past
 * the last profile, gets BOT. For example, four labels and two profiles leave labels 2 and 3 as
 * BOT.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class CPlayerNameSetter : MonoBehaviour
{
    public List<CLabel> m_labels;
    // Use this for initialization
    void Start()
    {
        SetProfiles(CProfileController.GetInstance().GetAllActiveProfiles());
    }

    public void SetProfiles(IList<IProfile> profiles)
    {
        for (int i = 0; i < m_labels.Count && i < profiles.Count; i++)
        {
            if (m_labels[i] != null)
            {
                m_labels[i].TextCode = profiles[i] != null ? "<" + profiles[i].ProfileName() : "BOT";
            }
        }
        for (int i = profiles.Count; i < m_labels.Count; i++)
        {
            if (m_labels[i] != null)
            {
                m_labels[i].TextCode = "BOT";
            }
        }
    }
}

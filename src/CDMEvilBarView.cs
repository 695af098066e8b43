/*
 * Keeps a running total per named evil event, each shown as a label in a vertical organizer, plus
 * a bar whose value is set directly. AddEvent creates a label the first time a name is seen and
 * updates it afterwards. ClearEvents removes and destroys every label and forgets the totals.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMEvilBarView : CCriticalComponent {
    public CLabel m_baseLabel;
    public CVerticalOrganizer m_labelContainer;
    public CHorizontalOrganizer m_cardsContainer;
    public CBar m_evilBar;

    class CEvilData
    {
        public CLabel m_label;
        public float m_value;

        public CEvilData(CLabel label, float val)
        {
            m_label = label;
            m_value = val;
        }
    }
    /// <summary>
    /// One entry and one label per event name.
    /// </summary>
    System.Collections.Generic.Dictionary<string, CEvilData> m_events = new  System.Collections.Generic.Dictionary<string,CEvilData>();
    public void AddEvent(string name, float val)
    {
        CEvilData l_evilData;
        if(m_events.TryGetValue(name, out l_evilData))
        {
            l_evilData.m_value += val;
            // The label shows the total cut to an int, e.g. 2.6 then 1.7 gives 4.3 and shows 4.
            l_evilData.m_label.TextCode = "<" + name + ": " + (int)l_evilData.m_value;            
        }
        else
        {
            // New labels are cloned from m_baseLabel, placed under the container and kept on one
            // line.
            CLabel l_newLabel = (CLabel)Object.Instantiate(m_baseLabel, transform.position, Quaternion.identity);
            l_newLabel.m_label.m_wrapText = false;
            l_newLabel.TextCode = "<" + name + ": " + (int)val;
            l_newLabel.transform.parent = m_labelContainer.transform;
            m_labelContainer.AddChild(l_newLabel);
            l_evilData = new CEvilData(l_newLabel, val);
            m_events.Add(name, l_evilData);
        }
    }

    public void ActualizeEvilBar(float val)
    {   
         m_evilBar.Value =val;
    }

    public void ClearEvents()
    {
        foreach (System.Collections.Generic.KeyValuePair<string, CEvilData> l_pair in m_events)
        {
            m_labelContainer.RemoveChild(l_pair.Value.m_label);
            GameObject.Destroy(l_pair.Value.m_label.gameObject);
        }
        m_events.Clear();
    }

    public void Activate()
    {        
        // GetComponentsInChildren also returns widgets on this object itself, but skips inactive
        // children.
        CWidget[] l_childs = GetComponentsInChildren<CWidget>();
        
        for(int i = 0; i < l_childs.Length; i++)
        {
            l_childs[i].Activate();
        }
    }

    public void Deactivate()
    {
        CWidget[] l_childs = GetComponentsInChildren<CWidget>();

        for (int i = 0; i < l_childs.Length; i++)
        {
            l_childs[i].Deactivate();
        }
    }
}

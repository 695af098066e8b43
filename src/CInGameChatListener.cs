/*
 * Shows incoming chat messages as label lines in a vertical organizer and keeps the five newest.
 * The chat handler is registered only while the component is enabled. Each message creates a line
 * from the prefab, copies the text and colour, adds the label and queues it; when a sixth line
 * arrives, the oldest is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class CInGameChatListener : CBaseWidgetComponent<CVerticalOrganizer> {

    #region members

    public GameObject m_linePrefab;

    private int m_msgCount = 0;
    private Queue<CWidget> m_oldMsg = new Queue<CWidget>();

    #endregion members

    #region methods

    void OnEnable()
    {
        BackEndEvents.NewChatMessage.Register(NewChatMsg);
    }

    void NewChatMsg(CChatMessage msg)
    {
        GameObject msgLineWidget = (GameObject)Object.Instantiate(m_linePrefab);
        CLabel lb = msgLineWidget.GetComponent<CLabel>();
        lb.TextCode = msg.m_msgString;

        lb.m_label.m_color = msg.m_color;

        // Names each line with a seven-digit zero-padded counter, so message 42 becomes "0000042".
        msgLineWidget.name = (m_msgCount++).ToString("D7");

        Widget.AddChild(lb);
        EnqueueLabel(lb);
    }

    void EnqueueLabel(CLabel label)
    {
        m_oldMsg.Enqueue(label);

        if (m_oldMsg.Count > 5)
        {
            CWidget remove = m_oldMsg.Dequeue();
            CWidget.DestroyWidget(remove);
        }
    }


    void OnDisable()
    {
        BackEndEvents.NewChatMessage.Unregister(NewChatMsg);
    }

    #endregion methods
}

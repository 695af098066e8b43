/*
 * Shows one possession-stack slot. The icon is chosen from the actor's class name, and the slot
 * can be highlighted or dimmed.
 */
using UnityEngine;

public class CDMPossessionStackIconView : CCriticalComponent
{
    public CIcon    m_icon    = null;
    public CWidget  m_keyIcon = null;
    private CWidget m_parent  = null;

    private void Awake()
    {
        m_parent = GetComponent<CWidget>();
    }

    public void Activate(CActor actor)
    {
        // The icon code is the actor's runtime type name in upper case. The checks below make some
        // actor types share the icon of another type.
        string name = actor.GetType().ToString().ToUpper();
        if(name == "CTHUGENEMYACTOR")
            name = "CTANKENEMYACTOR";

        if(name == "CPHOENIXSMALLACTOR")
            name = "CPHOENIXFATACTOR";

        if(name == "CTROLLSTUNNERACTOR")
            name = "CTROLLHUNTERACTOR";
        
        if(name == "CGRUMBTATROZCHAINEDACTOR")
            name = "CGRUMBTATROZACTOR";

        if (name == "CGNOLLENEMYACTOR")
            name = "CGNOLLCOMMANDERENEMYACTOR";
        if (name == "CSTALKERENEMYACTOR")
            name = "CSTALKERACTOR";
        m_icon.IconCode   = name; 
        m_icon.Activate() ;
        m_keyIcon.Activate();
    }

    public void Deactivate()
    {
        m_icon.Deactivate();
        m_keyIcon.Deactivate();
    }

    public void Select()
    {
        m_icon.m_desiredColor = Color.white;
    }

    public void Unselect()
    {
        // Unselected icons are dimmed to grey at half alpha.
        m_icon.m_desiredColor = new Color(0.3f, 0.3f, 0.3f, 0.5f);
    }
}

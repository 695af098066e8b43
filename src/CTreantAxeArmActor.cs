/*
 * Axe-arm actor that resets its attack tool at start, then fires it on every frame CanUse allows.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantAxeArmActor")]
public class CTreantAxeArmActor : CActor
{
    public CAxeArmAttackTool m_attackTool;
    
    void Start ()
    {
        m_attackTool.Reset();
    }
    
    void Update ()
    {
        if (m_attackTool.CanUse())
            m_attackTool.Use();
    }
}

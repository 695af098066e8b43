using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Render target whose lights are switched on only while its own camera renders, so they light
/// nothing else.
/// </summary>
public class CRenderTargetWithOwnLight : CRenderTarget
{
    public List<GameObject> m_myLights = new List<GameObject>();

    protected override void RenderCamera()
    {
        SetLights(true);
        base.RenderCamera();
        SetLights(false);
    }

    private void SetLights(bool active)
    {
        foreach (GameObject light in m_myLights)
        {
            if (light != null)
            {
                light.SetActiveRecursively(active);
            }
        }
    }
}

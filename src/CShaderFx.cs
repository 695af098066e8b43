/*
 * Puts an outline material on the meshes of the CHighlightMeshList found by
 * CUnityUtils.GetComponentInParents from this transform while the effect plays, and takes it off
 * on stop. Play adds m_material, or the list's default material when m_material is unset, before
 * or after the existing materials. Intensity is passed on as a float property when
 * m_intensityProperty is named.
 */
using UnityEngine;

public class CShaderFx : CFxInstance
{
    public float m_activePlayTime = 0;
    public Material m_material;
    public bool m_beforeOtherMaterials = false;
    public string m_intensityProperty;

    [HideInInspector]
    public CHighlightMeshList m_meshList;

    protected override void SpecificBaking()
    {
        m_meshList = CUnityUtils.GetComponentInParents<CHighlightMeshList>(this.gameObject.transform);
        if (m_meshList == null)
        {
            Debug.LogError("CShaderFx foi inserido em um gameObject que não possui um CHighlightMeshList associado.");
            // Without a list the component removes itself at once, since every other call goes
            // through m_meshList.
            DestroyImmediate(this);
        }
    }

    protected override void SpecificPlay(float p_intensity)
    {
        SetShader(true);
        SetShaderIntensity(p_intensity);
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
        SetShaderIntensity(p_intensity);
    }

    protected override void SpecificStop()
    {
        SetShader(false);
    }

    private void SetShaderIntensity(float p_intensity)
    {
        if (m_intensityProperty == null || m_intensityProperty.Length == 0)
        {
            return;
        }

        m_meshList.SetFloatProperty(m_intensityProperty, p_intensity, m_beforeOtherMaterials);
    }

    private void SetShader(bool p_putOutline)
    {
        if (m_material != null)
        {
            // Play and stop use the same m_beforeOtherMaterials, so stop removes the slot that
            // play inserted.
            m_meshList.SetOutline(p_putOutline, m_beforeOtherMaterials, m_material);
        }
        else
        {
            m_meshList.SetOutline(p_putOutline, m_beforeOtherMaterials);
        }
    }

    protected override float SpecificGetTotalTime()
    {
        return m_activePlayTime;
    }

    protected override int SpecificGetResourceID()
    {
        return m_material != null ? m_material.GetInstanceID() : 0;
    }
}

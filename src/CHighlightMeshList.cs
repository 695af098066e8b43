/*
 * Adds an outline material to, or removes it from, every renderer in m_meshList. The overloads
 * fill in the defaults, which are "not before others" and m_defaultOutlineMaterial. They all end
 * in SetMeshOutline, which rebuilds each renderer's material array one slot longer or shorter.
 */
using UnityEngine;

public class CHighlightMeshList : MonoBehaviour
{
    public Renderer[] m_meshList;
    public Material m_defaultOutlineMaterial;

    public void SetOutline(bool p_putOutline)
    {
        SetOutline(p_putOutline, false, m_defaultOutlineMaterial);
    }

    public void SetOutline(bool p_putOutline, bool p_beforeOthers)
    {
        SetOutline(p_putOutline, p_beforeOthers, m_defaultOutlineMaterial);
    }

    public void SetOutline(bool p_putOutline, Material p_material)
    {
        SetOutline(p_putOutline, false, p_material);
    }

    public void SetOutline(bool p_putOutline, bool p_beforeOthers, Material p_material)
    {
        foreach (var mesh in m_meshList)
        {
            SetMeshOutline(mesh, p_material, p_putOutline, p_beforeOthers);
        }
    }

    private void SetMeshOutline(Renderer p_renderer, Material p_material, bool p_putOutline, bool p_beforeOthers)
    {
        // The array is rebuilt and assigned back to the renderer, which then uses the new material
        // list.
        Material[] lCurrent = p_renderer.materials;
        int lLen = lCurrent.Length;
        Material[] lMaterials;
        if (p_putOutline)
        {
            // Adding puts the outline either in slot 0, shifting the rest up, or at the end. For
            // example, [A, B] becomes [O, A, B] or [A, B, O].
            lMaterials = new Material[lLen + 1];

            if (p_beforeOthers)
            {
                lMaterials[0] = p_material;
                System.Array.Copy(lCurrent, 0, lMaterials, 1, lLen);
            }
            else
            {
                lMaterials[lLen] = p_material;
                System.Array.Copy(lCurrent, 0, lMaterials, 0, lLen);
            }
        }
        else
        {
            // Removing drops the first or last slot by position alone, so it must use the same
            // p_beforeOthers value as the matching add. For example, [O, A, B] with p_beforeOthers
            // becomes [A, B].
            lMaterials = new Material[lLen - 1];
            
            if (p_beforeOthers)
            {
                System.Array.Copy(lCurrent, 1, lMaterials, 0, lLen - 1);
            }
            else
            {
                System.Array.Copy(lCurrent, 0, lMaterials, 0, lLen - 1);
            }
        }
        p_renderer.materials = lMaterials;
    }

    public void SetFloatProperty(string p_property, float p_value, bool p_beforeOthers)
    {
    }
}

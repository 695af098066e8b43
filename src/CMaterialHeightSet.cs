/*
 * Awake collects every material on renderers under this object that has a _MaxHeight property.
 * Each frame, Update sets that property on each of them to the follow camera's look height plus
 * m_extraHeight; with a look height of 5 and the default 10, it becomes 15.
 */
using UnityEngine;
using System.Collections.Generic;

public class CMaterialHeightSet : MonoBehaviour
{
    Material[] m_materials;

    public float m_extraHeight = 10.0f;

    private void Awake() {
        List<Material> tempList = new List<Material>();

        Renderer[] renderes = GetComponentsInChildren<Renderer>();
        foreach( Renderer render in renderes ) {
            for (int i=0; i<render.materials.Length; ++i) {
                Material material = render.materials[i];
                if (material.HasProperty("_MaxHeight")) {
                    tempList.Add( material );
                }
            }
        }

        m_materials = tempList.ToArray();
		
    }

    private void Update() {
        float cameraHeight = Camera.mainCamera.GetComponent<CCameraFollow>().GetLookPosition().y;
        foreach( Material material in m_materials ) {
            material.SetFloat( "_MaxHeight", cameraHeight + m_extraHeight );
        }
    }

}

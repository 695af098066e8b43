/*
 * Shows one of m_meshes at a time, starting with the first, and steps to the next on each Space
 * press, wrapping back to index 0 after the last.
 */
using UnityEngine;

public class CMeshSwap : MonoBehaviour {
    public GameObject[] m_meshes;

    private int m_index;

    void Awake() {
        for (int i = 1; i < m_meshes.Length; i++) {
            m_meshes[i].active = false;
        }

        m_meshes[0].active = true;

        m_index = 0;
    }
    void Update() {
        if (Input.GetKeyDown(KeyCode.Space)) {
            m_meshes[m_index].active = false;
            m_index = (m_index + 1) % m_meshes.Length;
            m_meshes[m_index].active = true;
        }
    }
}

/*
 * Caches the CLabel found on its own GameObject when it starts.
 */
using UnityEngine;



public class CDificultExibitor : MonoBehaviour
{
    CLabel m_label;

    void Start()
    {
        m_label = GetComponent<CLabel>();
    }

    void Update()
    {
    }
}

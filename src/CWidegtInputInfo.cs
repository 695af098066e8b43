/*
 * Unity component whose constructor, Start and Update are all empty.
 */
using UnityEngine;

public class CWidegtInputInfo : MonoBehaviour
{
    public CWidegtInputInfo()
    {
    }
    void Start()
    {
        
    }
    void Update()
    {
        
    }
}

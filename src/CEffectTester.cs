/*
 * Placeholder component: Start does nothing, and pressing P triggers no action.
 */
using UnityEngine;

public class CEffectTester : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (UnityEngine.Input.GetKeyDown(KeyCode.P))
        {
        }
    }
}

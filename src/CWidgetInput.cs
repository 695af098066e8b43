/*
 * Unity component with only an empty constructor and no state.
 */
using UnityEngine;

public class CWidgetInput : MonoBehaviour
{
    public CWidgetInput()
    {
    }
}

/*
 * Unity component with no fields and only an empty constructor.
 */
using UnityEngine;

public class CScreenShoter : MonoBehaviour
{
    public CScreenShoter()
    {
    }
}

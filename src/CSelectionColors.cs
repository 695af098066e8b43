/*
 * Serializable tint colours for a control's normal, selected and pressed states.
 */
using System;
using UnityEngine;

[Serializable]
public class CSelectionColors
{
    public Color normal;
    public Color selected;
    public Color pressed;
}

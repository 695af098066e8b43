using UnityEngine;

/// <summary>
/// Group objects to toggle with generic event
/// </summary>
public class CAtlasMarker : MonoBehaviour 
{
    /// <summary>
    /// Group index used to toggle the marked objects together.
    /// </summary>
    public int m_group;
}

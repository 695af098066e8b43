/*
 * Active synergy object for damage reactions, carrying a faction name and a pulse range.
 */
using UnityEngine;

public class CDamageSynergyObject: CActiveSynergyObject
{
    public string m_faction = "NEUTRAL";
    public float m_pulseRange = 12.0f;
}

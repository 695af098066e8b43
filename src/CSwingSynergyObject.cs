/*
 * Active object with no behaviour of its own; passive objects react to it through InteractToSwing.
 */
using UnityEngine;

public class CSwingSynergyObject : CActiveSynergyObject
{
}

/*
 * Adds no members to CBrawlerBrain and only gives the creature its own component type.
 */
using UnityEngine;

public class CImpThugBrain : CBrawlerBrain
{
}

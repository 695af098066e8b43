/*
 * Brain for the ranged beholder creep that takes all its behaviour from CBrawlerBrain unchanged.
 */
using UnityEngine;

public class CBeholderRangedCreepBrain : CBrawlerBrain
{
    public CBeholderRangedCreepBrain()
    {
    }
}

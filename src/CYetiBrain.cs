/*
 * Brawler brain with no members of its own; everything comes from CBrawlerBrain.
 */
using UnityEngine;

public class CYetiBrain : CBrawlerBrain 
{
}

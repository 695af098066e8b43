/*
 * Troll hunter variant that inherits its possession changes as they are.
 */
using UnityEngine;

public class CTrollStunnerActor : CTrollHunterActor
{
	
}

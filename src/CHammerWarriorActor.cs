/*
 * Warrior actor variant with no members, inheriting all behaviour from its base.
 */
using UnityEngine;

public class CHammerWarriorActor : CWarriorActor
{
}

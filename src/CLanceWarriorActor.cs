/*
 * A warrior with no behaviour of its own beyond CWarriorActor.
 */
using UnityEngine;

public class CLanceWarriorActor : CWarriorActor
{
    public CLanceWarriorActor() : base()
	{

	}
}

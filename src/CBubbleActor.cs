/*
 * Declares an actor type that adds nothing to CActor.
 */
using UnityEngine;

public class CBubbleActor : CActor
{
}

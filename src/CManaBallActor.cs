/*
 * Actor subclass with an empty body that uses the base actor unchanged.
 */
using UnityEngine;

public class CManaBallActor : CActor
{
}

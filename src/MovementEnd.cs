/*
 * Predicate taking a float and a Transform, returning whether movement has ended.
 */
using UnityEngine;

public delegate bool MovementEnd(float ds, Transform transform);

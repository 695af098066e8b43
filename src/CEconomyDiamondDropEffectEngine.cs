/*
 * Adds no members and inherits the Drop and Pick effect handling unchanged.
 */
using UnityEngine;

public class CEconomyDiamondDropEffectEngine : CEconomyDropEffectEngine
{
}

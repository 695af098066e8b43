/*
 * A mage with no behaviour of its own beyond CMageActor.
 */
using UnityEngine;

public class CIceMageActor : CMageActor
{
    public CIceMageActor()
	{

	}
}

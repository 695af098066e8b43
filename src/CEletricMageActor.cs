/*
 * A mage actor variant that adds nothing to its base class.
 */
using UnityEngine;

public class CEletricMageActor : CMageActor
{

}

/*
 * A marker event that adds no behaviour of its own to the base class.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Start Block")]
public class CStartBlockTimeLineEvent : CTimeLineEvent
{
	
}

/*
 * Marker actor type for a log's weak spot; it adds nothing to CActor.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantLogActorWeekSpotActor")]
public class CTreantLogActorWeekSpotActor : CActor
{
}

/*
 * Draws the threat zone from the brain's settings in the editor. It shows two mirrored sectors of
 * a ring: one spans m_minThreatAngle to m_maxThreatAngle from this object's forward, the other 360
 * minus those angles. Both lie between m_minThreatWalkDistance and m_maxThreatWalkDistance.
 * Straight segments close the sector ends and short chords approximate the curved edges.
 */
using UnityEngine;

public class CRatGizmos : MonoBehaviour
{
	public CGoblinAlchemistBrain m_spiderBrain;
	public float m_anglePrecision = 5.0f;

	void OnDrawGizmos()
	{
		Gizmos.color = Color.blue;
		// Each point is forward turned about the up axis and scaled by a distance. The first four
		// use the maximum distance and the next four the minimum. Names ending in L use the angle
		// as given; names ending in R use 360 minus it.
		Vector3 minTrigUL = transform.position + Quaternion.Euler(0, m_spiderBrain.m_minThreatAngle, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance;
		Vector3 maxTrigUL = transform.position + Quaternion.Euler(0, m_spiderBrain.m_maxThreatAngle, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance;
		Vector3 minTrigUR = transform.position + Quaternion.Euler(0, 360-m_spiderBrain.m_minThreatAngle, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance;
		Vector3 maxTrigUR = transform.position + Quaternion.Euler(0, 360-m_spiderBrain.m_maxThreatAngle, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance;

		Vector3 minTrigDL = transform.position + Quaternion.Euler(0, m_spiderBrain.m_minThreatAngle, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance;
		Vector3 maxTrigDL = transform.position + Quaternion.Euler(0, m_spiderBrain.m_maxThreatAngle, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance;
		Vector3 minTrigDR = transform.position + Quaternion.Euler(0, 360-m_spiderBrain.m_minThreatAngle, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance;
		Vector3 maxTrigDR = transform.position + Quaternion.Euler(0, 360-m_spiderBrain.m_maxThreatAngle, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance;

        // These four segments are the radial edges of both sectors, at the minimum and maximum
        // angle.
        Gizmos.DrawLine ( minTrigDL, minTrigUL);
        Gizmos.DrawLine ( maxTrigDL, maxTrigUL );
        Gizmos.DrawLine ( minTrigDR, minTrigUR );
        Gizmos.DrawLine ( maxTrigDR, maxTrigUR );

		// Clamped to at least 1 degree so the loop always advances; the clamped value is written
		// back to the field.
		m_anglePrecision = Mathf.Max (m_anglePrecision, 1);
		// Steps in chords of m_anglePrecision degrees and cuts the last chord at the maximum
		// angle. From 10 to 32 with precision 5, the chords are 10-15, 15-20, 20-25, 25-30 and
		// 30-32. If the minimum is not below the maximum, no curved edges are drawn.
		for ( float i = m_spiderBrain.m_minThreatAngle; i < m_spiderBrain.m_maxThreatAngle; i += m_anglePrecision)
		{
			// Outer and inner edge of the first sector; the next two calls draw the same chords
			// mirrored at 360 minus each angle.
			Gizmos.DrawLine(transform.position + Quaternion.Euler(0, i, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance,
			                transform.position + Quaternion.Euler(0, Mathf.Min(i+m_anglePrecision, m_spiderBrain.m_maxThreatAngle), 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance);
			
			Gizmos.DrawLine(transform.position + Quaternion.Euler(0, i, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance,
			                transform.position + Quaternion.Euler(0, Mathf.Min(i+m_anglePrecision, m_spiderBrain.m_maxThreatAngle), 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance);
			          
			Gizmos.DrawLine(transform.position + Quaternion.Euler(0, 360-i, 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance,
			                transform.position + Quaternion.Euler(0, 360-Mathf.Min(i+m_anglePrecision, m_spiderBrain.m_maxThreatAngle), 0) * transform.forward * m_spiderBrain.m_maxThreatWalkDistance);
			          
			Gizmos.DrawLine(transform.position + Quaternion.Euler(0, 360-i, 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance,
			                transform.position + Quaternion.Euler(0, 360-Mathf.Min(i+m_anglePrecision, m_spiderBrain.m_maxThreatAngle), 0) * transform.forward * m_spiderBrain.m_minThreatWalkDistance);
		}
		             
		                  
	}
}

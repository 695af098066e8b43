/*
 * Draws editor gizmos for the spider's tuning values around its position: two mirrored patrol
 * threat sectors on either side of forward, and circles for jump range, danger distance, the min
 * and max threat distances and web attack range. Each arc is approximated by straight segments
 * m_anglePrecision degrees long, and each region has its own color field. m_spiderBrain is read
 * without a null check, so it must be assigned, while the jump and attack components are optional.
 */
using UnityEngine;

public class CSpiderGizmos : MonoBehaviour {

	public CSpiderBrain m_spiderBrain;
	public CSpiderJump m_spiderJump;
	public CPreciseRangedAttack m_spiderAttack;
	public CBlackBoard m_spiderBlackBoard;
	public float m_anglePrecision = 5;
	public bool m_showJumpSamples = true;

	public Color m_threatPatrol = Color.blue;
	public Color m_dangerArea = Color.red;
	public Color m_threatRegion = Color.yellow;
	public Color m_webRegion = Color.green;
	public Color m_jumpRegion = Color.gray;

	void OnDrawGizmos () {
		Gizmos.color = m_threatPatrol;
		//draw a line in patrol

		Vector3 r00 = transform.position + (Quaternion.Euler(0, m_spiderBrain.m_minThreatAngle, 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance;
		// These are corners at the max walk distance, and 360 minus an angle mirrors it to the
		// other side of forward.
		Vector3 r01 = transform.position + (Quaternion.Euler(0, m_spiderBrain.m_maxThreatAngle, 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance;
		Vector3 r02 = transform.position + (Quaternion.Euler(0, 360.0f-m_spiderBrain.m_minThreatAngle, 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance;
		Vector3 r03 = transform.position + (Quaternion.Euler(0, 360.0f-m_spiderBrain.m_maxThreatAngle, 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance;

		Vector3 r10 = transform.position + (Quaternion.Euler(0, m_spiderBrain.m_minThreatAngle, 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance;
		Vector3 r11 = transform.position + (Quaternion.Euler(0, m_spiderBrain.m_maxThreatAngle, 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance;
		Vector3 r12 = transform.position + (Quaternion.Euler(0, 360.0f-m_spiderBrain.m_minThreatAngle, 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance;
		Vector3 r13 = transform.position + (Quaternion.Euler(0, 360.0f-m_spiderBrain.m_maxThreatAngle, 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance;

		// Each segment joins the min and max walk distance along one edge angle, forming the
		// radial sides of both sectors.
		Gizmos.DrawLine (r10, r00);
		Gizmos.DrawLine (r11, r01);
		Gizmos.DrawLine (r12, r02);
		Gizmos.DrawLine (r13, r03);

		// The step is clamped to at least 1 degree so that every stepping loop below advances by a
		// positive amount.
		m_anglePrecision = Mathf.Max(m_anglePrecision, 1.0f);
		// Segment ends are clamped to the max angle so that the last piece stops exactly on the
		// sector edge; e.g. 10 to 45 with a step of 10 ends with a 40 to 45 piece.
		for (float iAngle = m_spiderBrain.m_minThreatAngle; iAngle < m_spiderBrain.m_maxThreatAngle; iAngle+= m_anglePrecision) {
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance                  , transform.position + (Quaternion.Euler(0f, Mathf.Min(iAngle+m_anglePrecision, m_spiderBrain.m_maxThreatAngle) , 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance);
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance                  , transform.position + (Quaternion.Euler(0f, Mathf.Min(iAngle+m_anglePrecision, m_spiderBrain.m_maxThreatAngle) , 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance);
			// The same outer and inner arcs mirrored by using 360 minus the angle.
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, 360.0f-iAngle , 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance         , transform.position + (Quaternion.Euler(0f, 360-Mathf.Min(iAngle+m_anglePrecision, m_spiderBrain.m_maxThreatAngle) , 0) * transform.forward)*m_spiderBrain.m_maxThreatWalkDistance);
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, 360.0f-iAngle , 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance         , transform.position + (Quaternion.Euler(0f, 360-Mathf.Min(iAngle+m_anglePrecision, m_spiderBrain.m_maxThreatAngle) , 0) * transform.forward)*m_spiderBrain.m_minThreatWalkDistance);

		}

		if (m_showJumpSamples) {
			if (m_spiderJump != null) {
				// 18 spokes, one every 20 degrees, measured from world +Z with sin and cos rather
				// than from the object's forward, and drawn with Debug.DrawLine for 1 second.
				int uJumpSample = 18;
				Gizmos.color = m_jumpRegion;
				for (int iJump = 0; iJump < uJumpSample; iJump++) {
					float angle = iJump * 360f / uJumpSample;
					Vector3 jumpPosition = transform.position + new Vector3(Mathf.Sin (angle * Mathf.PI / 180), 0, Mathf.Cos (angle * Mathf.PI / 180))*m_spiderJump.m_maxRange;
					Debug.DrawLine(transform.position, jumpPosition, Gizmos.color,1.0f);
				}
				// Full circles loop up to 360 with each segment end clamped at 360, so the ring
				// closes on its starting point.
				for(float iAngle=0; iAngle<=360; iAngle+=m_anglePrecision){
					Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderJump.m_maxRange, transform.position + (Quaternion.Euler(0f,Mathf.Min(iAngle+m_anglePrecision, 360) , 0) * transform.forward)*m_spiderJump.m_maxRange);
				}
			}
		}

		Gizmos.color = m_dangerArea;
		for(float iAngle=0; iAngle<=360; iAngle+=m_anglePrecision){
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderBrain.m_dangerDistance, transform.position + (Quaternion.Euler(0f,Mathf.Min(iAngle+m_anglePrecision, 360) , 0) * transform.forward)*m_spiderBrain.m_dangerDistance);
		}

		// The same color outlines both the max and min threat distance circles, marking the band
		// between them.
		Gizmos.color = m_threatRegion;
		for(float iAngle=0; iAngle<=360; iAngle+=m_anglePrecision){
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderBrain.m_maxThreatDistance, transform.position + (Quaternion.Euler(0f,Mathf.Min(iAngle+m_anglePrecision, 360) , 0) * transform.forward)*m_spiderBrain.m_maxThreatDistance);
		}

		for(float iAngle=0; iAngle<=360; iAngle+=m_anglePrecision){
			Gizmos.DrawLine(transform.position + (Quaternion.Euler(0f, iAngle , 0) * transform.forward)*m_spiderBrain.m_minThreatDistance, transform.position + (Quaternion.Euler(0f,Mathf.Min(iAngle+m_anglePrecision, 360) , 0) * transform.forward)*m_spiderBrain.m_minThreatDistance);
		}
		// The web range circle uses the attack component's GetRange() and is skipped when no
		// attack component is assigned.
		if (m_spiderAttack != null) {
			Gizmos.color = m_webRegion;
			for (float iAngle = 0; iAngle <= 360; iAngle += m_anglePrecision) {
				Gizmos.DrawLine (transform.position + (Quaternion.Euler (0f, iAngle, 0) * transform.forward) * m_spiderAttack.GetRange (), transform.position + (Quaternion.Euler (0f, Mathf.Min (iAngle + m_anglePrecision, 360), 0) * transform.forward) * m_spiderAttack.GetRange ());
			}
		}
	}
}

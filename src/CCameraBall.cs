/*
 * Keeps a camera sphere clear of walls on the horizontal XZ plane. Trigger colliders entering the
 * sphere are stored as 2D segments, and a segment end lying within m_threshold of another
 * segment's free end is joined to it by a rounded corner arc that trims both segments.
 * CalculateCenter tests every segment and arc, and when the nearest surface is closer than
 * m_radius or the sphere is behind it, moves the centre to rest against it while keeping the raw
 * height. GetCenter returns that cached result. Colliders that leave, are disabled or are
 * deactivated are dropped from the shared collider-to-segment table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class CCameraBall : MonoBehaviour, ICameraBall
{
    /// <summary>
    /// Result of a contact query in XZ: the closest surface point, where the ball centre would sit
    /// touching it, the query's distance to that point, and the surface normal.
    /// </summary>
    private class ContactPoint
    {
	public Vector2 contactPoint;
	public Vector2 ballPosition;
	public float distance;
	public Vector2 normal;
    }

    private abstract class GeoInfo
    {
	public abstract ContactPoint GetContactPoint(Vector2 p_position, float p_radius);
    }

    /// <summary>
    /// A wall collider flattened to a segment on XZ: two endpoints, a facing normal taken from
    /// transform.up, a direction, a midpoint, and one corner arc slot per endpoint.
    /// </summary>
    private class PlaneInfo : GeoInfo
    {
	public Vector2[] points;
	public Vector2 normal;
	public Vector2 right;
	public Vector2 center;
	public Collider collider;
	public CylinderInfo[] children;

	public PlaneInfo(Collider p_col)
	{
	    Transform t = p_col.transform;

	    points = new Vector2[2];
	    // Endpoints lie 5·localScale.x either side of the transform along its right axis, with y
	    // dropped; position (0,0,0), right (1,0,0) and scale.x 2 give (10,0) and (-10,0).
	    Vector3 toPoint = t.position + t.localScale.x * 5 * t.right;
	    points[0] = new Vector2(toPoint.x, toPoint.z);
	    toPoint = t.position - t.localScale.x * 5 * t.right;
	    points[1] = new Vector2(toPoint.x, toPoint.z);
	    normal = new Vector2(t.up.x, t.up.z);
	    right = new Vector2(t.right.x, t.right.z);
	    center = new Vector2(t.position.x, t.position.z);
	    children = new CylinderInfo[2];

	    collider = p_col;
	}

	/// <summary>
	/// Moves endpoint idx to newPoint, shifts it lengthReduction towards the other endpoint, then
	/// recomputes direction, midpoint and normal; other end (10,0), newPoint (0,0) and reduction 2
	/// give right (1,0), endpoint (2,0) and midpoint (6,0).
	/// </summary>
	public void Rebuild(int idx, Vector2 newPoint, float lengthReduction)
	{
	    right = (points[1 - idx] - newPoint).normalized;
	    points[idx] = newPoint + lengthReduction * right; //  Correction
	    center = (points[0] + points[1]) / 2;

	    Vector2 n = normal;
	    // The perpendicular can face either way, so it is flipped to agree with the previous
	    // normal and the wall keeps its facing side.
	    normal = new Vector2(-right.y, right.x);
	    //  Guarantee it behaves properly!
	    if (Vector2.Dot(normal, n) < 0)
	    {
		normal *= -1;
	    }
	}

	public override ContactPoint GetContactPoint(Vector2 p_position, float p_radius)
	{
	    ContactPoint res = new ContactPoint();

	    Vector2 project = p_position - normal * Vector2.Dot(normal, p_position - center);

	    //  Clamp between our limits
	    float m = (points[1] - points[0]).magnitude;
	    // t is the projection's position from points[0] to points[1], clamped to the segment;
	    // points (0,0),(10,0) and query (12,3) give projection (12,0), t 1.2 and contact (10,0).
	    float t = Vector2.Dot(project - points[0], points[1] - points[0]) / (m * m);
	    if (t < 0)
	    {
		res.contactPoint = points[0];
	    }
	    else if (t > 1)
	    {
		res.contactPoint = points[1];
	    }
	    else
	    {
		res.contactPoint = points[0] + t * (points[1] - points[0]);
	    }

	    // The ball position is always placed on the normal side, and the distance is measured to
	    // the clamped point rather than to the line.
	    res.ballPosition = res.contactPoint + normal * p_radius;
	    res.distance = Vector2.Distance(p_position, res.contactPoint);
	    res.normal = normal;

	    return res;
	}
    }

    /// <summary>
    /// Rounded corner joining two segments: an arc of this radius tangent to both trimmed segments,
    /// with normals holding each parent's normal after trimming.
    /// </summary>
    private class CylinderInfo : GeoInfo
    {
	public Vector2 center;
	public float radius;
	public float orientation;
	public Vector2[] normals;
	public PlaneInfo[] parents;

	public CylinderInfo(float p_radius, PlaneInfo p0, int idx0, PlaneInfo p1, int idx1)
	{
	    normals = new Vector2[2];
	    parents = new PlaneInfo[2];
	    parents[0] = p0;
	    parents[1] = p1;

	    radius = p_radius;

	    // This local is the two lines' intersection, not the arc centre stored in the field at the
	    // end.
	    Vector2 center = CalculateIntersectionPoint(p0, p1);

	    // Half the angle between the normals gives the fillet's tangent length; for perpendicular
	    // walls it is 45°, tan is 1, so each segment is trimmed by exactly the radius.
	    float ang = Vector2.Angle(p0.normal, p1.normal) / 2;
	    float lengthReduction = p_radius * Mathf.Tan(ang * Mathf.Deg2Rad);

	    p0.Rebuild(idx0, center, lengthReduction);
	    p1.Rebuild(idx1, center, lengthReduction);

	    normals[0] = p0.normal;
	    normals[1] = p1.normal;

	    // orientation is +1 when p1's midpoint lies on the side p0's normal faces and -1
	    // otherwise; it decides which side of the segments the arc centre sits on.
	    orientation = Mathf.Sign(Vector2.Dot(p0.normal, p1.center - p0.center));
	    this.center = p1.points[idx1] + orientation * p1.normal * p_radius;
	}

	public override ContactPoint GetContactPoint(Vector2 p_position, float p_ballRadius)
	{
	    ContactPoint res = new ContactPoint();

	    // Direction from the arc centre to the query, signed to match the parents' normals; the
	    // query is inside the arc's wedge when its angles to both normals sum to the angle between
	    // them, within 0.01 degrees.
	    Vector2 normal = (p_position - center).normalized * -orientation;
	    float a = Vector2.Angle(normals[0], normals[1]);
	    float b = Vector2.Angle(normals[0], normal) + Vector2.Angle(normals[1], normal);
	    if (Mathf.Abs(a - b) < 0.01)
	    {
		//  Inside
		res.contactPoint = center + radius * normal * -orientation;
		res.distance = Vector2.Distance(res.contactPoint, p_position);
		// On the arc, the ball sits along the same direction from the centre, offset by the ball
		// radius with the sign set by orientation.
		res.ballPosition = center + (radius + p_ballRadius * -orientation) * normal * -orientation;
		res.normal = normal;
	    }
	    else
	    {
		// Outside the wedge the nearer arc end is reported with ballPosition at the arc centre;
		// normal stays the zero vector, so the front-side test in CalculateActualCenter is never
		// positive for this contact.
		Vector2 contact0 = center + radius * normals[0] * -orientation;
		Vector2 contact1 = center + radius * normals[1] * -orientation;
		float d0 = Vector2.Distance(contact0, p_position);
		float d1 = Vector2.Distance(contact1, p_position);
		if (d0 < d1)
		{
		    res.contactPoint = contact0;
		    res.distance = d0;
		}
		else
		{
		    res.contactPoint = contact1;
		    res.distance = d1;
		}
		res.ballPosition = center;
	    }

	    return res;
	}

	private Vector2 CalculateIntersectionPoint(PlaneInfo p0, PlaneInfo p1)
	{
	    // Solves for b so that p1.center + b·p1.right satisfies dot(p0.normal, point − p0.center)
	    // = 0, putting it on p0's line.
	    float a = Vector2.Dot(p0.normal, p0.center - p1.center);
	    float b = a / Vector2.Dot(p0.normal, p1.right);

	    return p1.center + b * p1.right;
	}
    }

    public bool m_debug;
    /// <summary>
    /// Clearance kept between the computed centre and any wall; Awake sizes the trigger sphere to
    /// 1.5 times this, so walls register before the ball reaches them.
    /// </summary>
    public float m_radius = 8;
    /// <summary>
    /// Largest endpoint gap that still gets a corner arc; FindIntersections compares it squared.
    /// </summary>
    public float m_threshold = 2;

    private SphereCollider  m_collider;
    private Vector3         m_actualCenter;
    /// <summary>
    /// Maps each stored Collider to its PlaneInfo; corner arcs are reached only through the planes'
    /// children slots.
    /// </summary>
    private Hashtable m_coll2info;

    protected void Awake()
    {
	m_coll2info = new Hashtable();
	m_collider = collider as SphereCollider;
	if (m_collider == null)
	{
	    Debug.LogWarning("CCameraBall only works with a Sphere Collider.");
	    // Removes only this component, leaving the GameObject in place.
	    Destroy(this);
	    return;
	}
	m_collider.radius = m_radius * 1.5f;
    }

    protected void OnDrawGizmos()
    {
	foreach (PlaneInfo pl in m_coll2info.Values)
	{
	    // Drawn at a fixed height of 5 because the stored geometry has no y.
	    Gizmos.DrawLine(V2TV3(pl.points[0], 5), V2TV3(pl.points[1], 5));
	    CGizmos.Draw3DArrow(V2TV3(pl.points[0], 5), V2TV3(pl.points[0] + 3 * pl.normal, 5), 1.0f);
	    CGizmos.Draw3DArrow(V2TV3(pl.points[1], 5), V2TV3(pl.points[1] + 3 * pl.normal, 5), 1.0f);

	    DrawCylinder(pl.children[0]);
	    DrawCylinder(pl.children[1]);
	}
    }

    private Vector3 V2TV3(Vector2 p_in, float y)
    {
	return new Vector3(p_in.x, y, p_in.y);
    }

    private void DrawCylinder(CylinderInfo ci)
    {
	if (ci == null)
	{
	    return;
	}

	CGizmos.DrawArc(V2TV3(ci.center, 5),
			ci.radius,
			-ci.orientation * V2TV3(ci.normals[0], 0),
			-ci.orientation * V2TV3(ci.normals[1], 0));
    }

    public float GetRadius()
    {
	return m_radius;
    }

    /// <summary>
    /// Returns the value cached by the last CalculateCenter call, which is the zero vector before
    /// the first call.
    /// </summary>
    public Vector3 GetCenter()
    {
	return m_actualCenter;
    }

    public void CalculateCenter()
    {
	m_actualCenter = CalculateActualCenter();
    }

    public Vector3 GetRawCenter()
    {
	return transform.position;
    }

    #region Ball - Plane Collisions
    private Vector3 CalculateActualCenter()
    {
	//  Find closest line collider
	float bradius = GetRadius();
	Vector3 ballPos = transform.position;
	Vector2 ball = new Vector2(ballPos.x, ballPos.z);

	//  Generate a contact Point
	float mindist = float.PositiveInfinity;
	ContactPoint mincp = null;
	ContactPoint cp = null;

	// Stale entries are dropped first so disabled or destroyed colliders are never tested.
	CleanupColliders(m_coll2info);

	// Each plane and each of its corner arcs is tested; the smallest distance wins, and a tie
	// keeps the earlier candidate.
	foreach (PlaneInfo pl in m_coll2info.Values)
	{
	    cp = pl.GetContactPoint(ball, bradius);

	    if (cp.distance < mindist)
	    {
		mindist = cp.distance;
		mincp = cp;
	    }

	    if (pl.children[0] != null)
	    {
		cp = pl.children[0].GetContactPoint(ball, bradius);

		if (cp.distance < mindist)
		{
		    mindist = cp.distance;
		    mincp = cp;
		}
	    }

	    if (pl.children[1] != null)
	    {
		cp = pl.children[1].GetContactPoint(ball, bradius);

		if (cp.distance < mindist)
		{
		    mindist = cp.distance;
		    mincp = cp;
		}
	    }
	}

	// mincp is null when the table is empty or no contact distance is a number (parallel planes give NaN corners).
	if (mincp == null 
	    || (mindist > bradius
	    && Vector2.Dot(mincp.normal, ball - mincp.contactPoint) > 0))
	{
	    // The raw position stands only when the nearest surface is farther than the ball radius
	    // and the ball is on its normal side.
	    return ballPos;
	}
	else
	{
	    // Otherwise the centre moves to the contact's ball position at the raw height; radius 8
	    // with a plane contact at (0,0), normal (0,1) and ball at (0,5) gives (0,8).
	    return new Vector3(mincp.ballPosition.x, ballPos.y, mincp.ballPosition.y);
	}
    }

    //  Make sure there are no NULL components
    private void CleanupColliders(Hashtable m_table)
    {
	// Keys are copied out first because a Hashtable cannot be modified while its keys are being
	// enumerated.
	Collider[] cc = new Collider[m_table.Count];
	m_table.Keys.CopyTo(cc, 0);
	foreach (Collider c in cc)
	{
	    // Unity's overloaded == makes a destroyed collider compare equal to null.
	    if (c == null || !c.enabled || !c.gameObject.active)
	    {
		m_table.Remove(c);
	    }
	}
    }

    private void FindIntersections(PlaneInfo p_newPlane)
    {
	// Comparing squared values avoids square roots; threshold 2 squares to 4, so endpoints 1.5
	// apart (2.25) are joined.
	float m_th = m_threshold * m_threshold;

	//  Check all the entires for possible intersections
	foreach (PlaneInfo pl in m_coll2info.Values)
	{
	    // Only an existing plane's free endpoint slots are checked; each match builds one arc,
	    // stores it in both planes' slots and trims both segments.
	    if (pl.children[0] == null)
	    {
		//  Check at [0] or at [0] + vec.normal
		Vector2 dist = p_newPlane.points[0] - pl.points[0];
		if (dist.sqrMagnitude < m_th)
		{
		    CylinderInfo ni;

		    p_newPlane.children[0] = pl.children[0] = ni = new CylinderInfo(m_radius,
										 p_newPlane,
										 0,
										 pl,
										 0);
		}
		Vector2 dist1 = p_newPlane.points[1] - pl.points[0];
		if (dist1.sqrMagnitude < m_th)
		{
		    CylinderInfo ni;

		    p_newPlane.children[1] = pl.children[0] = ni = new CylinderInfo(m_radius,
										 p_newPlane,
										 1,
										 pl,
										 0);
		}
	    }

	    if (pl.children[1] == null)
	    {
		//  Check at [1] or at [1] + vec.normal
		Vector2 dist = p_newPlane.points[0] - pl.points[1];
		if (dist.sqrMagnitude < m_th)
		{
		    CylinderInfo ni;

		    p_newPlane.children[0] = pl.children[1] = ni = new CylinderInfo(m_radius,
										 p_newPlane,
										 0,
										 pl,
										 1);
		}
		Vector2 dist1 = p_newPlane.points[1] - pl.points[1];
		if (dist1.sqrMagnitude < m_th)
		{
		    CylinderInfo ni;

		    p_newPlane.children[1] = pl.children[1] = ni = new CylinderInfo(m_radius,
										 p_newPlane,
										 1,
										 pl,
										 1);
		}
	    }
	}
    }

    protected void OnTriggerEnter(Collider p_other)
    {
	//  Have we already added it?
	if (m_coll2info.ContainsKey(p_other))
	{
	    if (m_debug)
	    {
		Debug.Log("Assigned existing entry for Camera block " + p_other.gameObject.name);
	    }

	    PlaneInfo pl = m_coll2info[p_other] as PlaneInfo;

	    //  Must still fix up the parents!
	    PlaneInfo parent = FindPreviousPI(p_other);
	    // A re-entered collider keeps its stored segment; the plane that a corner arc records for
	    // this collider is rebuilt from those endpoints with no trimming, recomputing its
	    // direction, midpoint and normal.
	    if (parent != null)
	    {
		parent.Rebuild(0, pl.points[0], 0);
		parent.Rebuild(1, pl.points[1], 0);
	    }

	    return;
	}

	Transform t = p_other.transform;
	CCameraBlock blk = t.GetComponent<CCameraBlock>();
	// Colliders whose CCameraBlock sets m_ignoreBall are never stored, so they never push the
	// camera.
	if (blk != null && blk.m_ignoreBall)
	{
	    if (m_debug)
	    {
		Debug.Log("Camera Block " + p_other.gameObject.name + " is being ignored,");
	    }
	    return;
	}

	// The new plane is matched against existing entries before it is added, so it never pairs with
	// itself.
	if (m_debug)
	{
	    Debug.Log("Adding new Camera block " + p_other.gameObject.name);
	}

	//  Not yet added. So, create it an insert it.
	PlaneInfo pi = new PlaneInfo(p_other);

	//  Must find neighbours and build joining CylinderInfos
	FindIntersections(pi);

	//  And add it to the collection
	m_coll2info.Add(p_other, pi);
    }

    protected void OnTriggerExit(Collider p_other)
    {
	//  Remove the entry
	if (m_coll2info.ContainsKey(p_other))
	{
	    if (m_debug)
	    {
		Debug.Log("Dropped camera block " + p_other.gameObject.name);
	    }
	    // Corner cylinders shared with the removed plane are dropped from its neighbours.
	    PlaneInfo removed = m_coll2info[p_other] as PlaneInfo;
	    foreach (PlaneInfo pl in m_coll2info.Values)
	    {
		for (int i = 0; i < 2; ++i)
		{
		    CylinderInfo ci = pl.children[i];
		    if (ci != null && (ci.parents[0] == removed || ci.parents[1] == removed))
		    {
			pl.children[i] = null;
		    }
		}
	    }
	    m_coll2info.Remove(p_other);
	}
    }

    #region Helpers
    /// <summary>
    /// Returns the first parent plane, over all corner arcs, whose collider matches, or null when
    /// no arc references it; Hashtable enumeration order decides which match comes first.
    /// </summary>
    private PlaneInfo FindPreviousPI(Collider p_collider)
    {
	PlaneInfo res = null;

	foreach (PlaneInfo pl in m_coll2info.Values)
	{
	    res = FindPreviousPI(p_collider, pl.children[0]);
	    if (res != null)
	    {
		break;
	    }
	    res = FindPreviousPI(p_collider, pl.children[1]);
	    if (res != null)
	    {
		break;
	    }
	}

	return res;
    }

    private PlaneInfo FindPreviousPI(Collider p_collider, CylinderInfo p_ci)
    {
	if (p_ci == null)
	{
	    return null;
	}
	if (p_ci.parents[0].collider == p_collider)
	{
	    return p_ci.parents[0];
	}
	if (p_ci.parents[1].collider == p_collider)
	{
	    return p_ci.parents[1];
	}
	return null;
    }
    #endregion
    #endregion
}

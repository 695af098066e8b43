/*
 * Derives and caches the camera orientation and the four frustum side planes for a given heading
 * and pitch. CCameraFollow reads these public vectors after calling Recalculate. Recalculate skips
 * all work while aspect, heading and pitch are unchanged; otherwise it recomputes everything and
 * then invokes one optional callback.
 */
using UnityEngine;

public class CCameraPrecalc 
{
    public Vector3 cameraDirection;
    public Vector3 cameraUp;
    public Vector3 cameraRight;

    /// <summary>
    /// Half-angles of the view: vertical from Camera.fieldOfView, horizontal from that and the
    /// aspect.
    /// </summary>
    public float radFov;
    public float radHFov;
    public float degFov;
    public float degHFov;

    public Vector3 topNormal;
    public Vector3 bottomNormal;
    public Vector3 leftNormal;
    public Vector3 rightNormal;

    public Vector3 topDirection;
    public Vector3 bottomDirection;
    public Vector3 leftDirection;
    public Vector3 rightDirection;

    private float m_lastAspect;
    private Vector3 m_lastPlanarDirection;
    private float m_lastAngle;

    /// <summary>
    /// Holds a single callback; RegisterRecalculate replaces any earlier one.
    /// </summary>
    private DRecalculate m_recalculate;
    private Camera m_camera;

    public CCameraPrecalc(Camera p_camera)
    {
        m_camera = p_camera;
    }

    public void Recalculate(Vector3 p_planarDirection, float p_angle)
    {
        if (m_lastAspect == m_camera.aspect && p_planarDirection == m_lastPlanarDirection && m_lastAngle == p_angle)
        {
            return;
        }

        m_lastAngle = p_angle;
        m_lastAspect = m_camera.aspect;
        m_lastPlanarDirection = p_planarDirection;

        radFov = (m_camera.fieldOfView / 2) * Mathf.Deg2Rad;
        // Example: fieldOfView 60 and aspect 16/9 give a 30° vertical half-angle and atan(tan 30°
        // × 1.78) ≈ 45.7° horizontally.
        radHFov = Mathf.Atan(Mathf.Tan(radFov) * m_camera.aspect);

        degFov = radFov * Mathf.Rad2Deg;
        degHFov = radHFov * Mathf.Rad2Deg;

        cameraDirection = CalculateCameraDirection(p_planarDirection, p_angle);

        cameraRight = CalculateCameraRight(cameraDirection);
        cameraUp = CalculateCameraUp(cameraDirection, cameraRight);

        // Each normal is the view direction rotated by 90° minus the half-angle about cameraRight
        // or cameraUp.
        topNormal = Quaternion.AngleAxis(90 - degFov, cameraRight) * cameraDirection;
        bottomNormal = Quaternion.AngleAxis(degFov - 90, cameraRight) * cameraDirection;

        leftNormal = Quaternion.AngleAxis(90 - degHFov, cameraUp) * cameraDirection;
        rightNormal = Quaternion.AngleAxis(degHFov - 90, cameraUp) * cameraDirection;

        // As grandezas para fazer as alterações nas normais podem ser diferentes das grandezas nas direções,
        // pois as fórmulas formam triângulos diferentes.

        topDirection = Quaternion.AngleAxis(-degFov, cameraRight) * cameraDirection;
        bottomDirection = Quaternion.AngleAxis(degFov, cameraRight) * cameraDirection;

        leftDirection = Quaternion.AngleAxis(-degHFov, cameraUp) * cameraDirection;
        rightDirection = Quaternion.AngleAxis(degHFov, cameraUp) * cameraDirection;

        if (m_recalculate != null)
        {
            m_recalculate();
        }
    }

    public void RegisterRecalculate(DRecalculate p_recalc)
    {
        m_recalculate = p_recalc;
    }

    private Vector3 CalculateCameraUp(Vector3 p_cameraDirection, Vector3 p_cameraRight)
    {
        return Vector3.Cross(p_cameraDirection, p_cameraRight).normalized;
    }

    private Vector3 CalculateCameraRight(Vector3 p_cameraDirection)
    {
        // Crossing world up with the view direction gives a horizontal right vector; cameraUp then
        // completes the frame.
        return Vector3.Cross(Vector3.up, p_cameraDirection).normalized;
    }

    /// <summary>
    /// Pitch is applied by lowering y by the planar length times tan(angle). Angle 45 with a unit
    /// planar direction gives y = -1, which normalizes to components of about 0.71 and -0.71.
    /// </summary>
    private Vector3 CalculateCameraDirection(Vector3 p_planarDirection, float p_angle)
    {
        Vector3 cameraDir = new Vector3(p_planarDirection.x, 0, p_planarDirection.z);

        cameraDir.y = -cameraDir.magnitude * Mathf.Tan(p_angle * Mathf.Deg2Rad);

        return cameraDir.normalized;
    }
}

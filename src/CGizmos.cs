using UnityEngine;

/// <summary>
/// This class is a set of utilities functions for Unity Gizmos drawings
/// </summary>
public class CGizmos
{
  /// <summary>
  /// Draw a wire ellipse.
  /// </summary>
  /// <param name="p_position">The ellipse center</param>
  /// <param name="p_proportion">The ellipse proportion on each axis</param>
  /// <param name="p_forward">the normal axis</param>
  public static void DrawWireEllipse(Vector3 p_position, Vector3 p_proportion, Vector3 p_forward)
  {
    // A unit wire sphere is scaled per axis and its forward axis is turned onto p_forward.
    Matrix4x4 matrix = Matrix4x4.TRS(p_position, Quaternion.FromToRotation(Vector3.forward, p_forward), p_proportion);
    Matrix4x4 old = Gizmos.matrix;
    Gizmos.matrix = matrix;
    Gizmos.DrawWireSphere(Vector3.zero, 1f);
    // Restores the previous gizmo matrix so later draws are unaffected.
    Gizmos.matrix = old;
  }

  public static void DrawWireEllipse(Vector3 p_position, Vector3 p_proportion)
  {
    DrawWireEllipse(p_position, p_proportion, Vector3.forward);
  }
  /// <summary>
  /// Draws a 3D arrow.
  /// </summary>
  /// <param name="p_start">The starting point of the arrow.</param>
  /// <param name="p_end">The ending point of the arrow.</param>
  /// <param name="p_leafSize">The length of the head of the arrow</param>
  public static void Draw3DArrow(Vector3 p_start, Vector3 p_end, float p_leafSize)
  {
    Gizmos.DrawLine(p_start, p_end);

    // If start equals end the direction is zero and only a point is drawn.
    Vector3 forwardivec = (p_end - p_start).normalized;
    Vector3 rightivec;
    Vector3 upivec;
    CUnityUtils.CreateOrthonormalBase(ref forwardivec, out rightivec, out upivec);

    // Two head strokes at plus and minus 15 degrees around the right axis, going back from the
    // tip.
    Gizmos.DrawLine(p_end, p_end - Quaternion.AngleAxis(15f, rightivec) * forwardivec * p_leafSize);
    Gizmos.DrawLine(p_end, p_end - Quaternion.AngleAxis(-15f, rightivec) * forwardivec * p_leafSize);
  }

  /// <summary>
  /// p_start and p_end are directions, expected to be unit length. The arc is drawn as 10 segments
  /// interpolated with Slerp.
  /// </summary>
  public static void DrawArc(Vector3 p_center, float p_radius, Vector3 p_start, Vector3 p_end)
  {
    Vector3 curr = p_center + p_radius * p_start;
    for (var i = 1; i <= 10; i++)
    {
      Vector3 dest = p_center + p_radius * Vector3.Slerp(p_start, p_end, i / 10.0f);
      Gizmos.DrawLine(curr, dest);
      curr = dest;
    }
  }
}

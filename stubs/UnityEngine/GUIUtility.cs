// Stand-in for the Unity engine's GUIUtility (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public static class GUIUtility
    {
        // Turns GUI.matrix by angle degrees (clockwise on screen) around pivot, as Unity does.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one)
                * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }
}

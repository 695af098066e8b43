/*
 * Static vector helpers: distances and angles in the XZ plane with y dropped, point-to-line and
 * signed point-to-plane distance, a point on the line where two planes meet, and Newton root
 * finding. Circle3Points builds three plane equations relative to the first point and passes them
 * to ResolveSistema, a 3x3 Gaussian elimination, then adds the first point back.
 */
using UnityEngine;

public class CLinearAlgebra
{
    public delegate float FloatFunction( float parameter );

    public static float PlanarDistance( Vector3 p1, Vector3 p2 ) {
        // Vector3 is a struct, so zeroing y changes only these local copies, and the distance is
        // measured in the XZ plane.
        p1.y = 0;
        p2.y = 0;
        
        return Vector3.Distance( p1, p2 );
    }

    public static float DistancePointToLine( Vector3 p_point, Vector3 p_origin, Vector3 p_direction ) {
        // The cross product's length is the area of the parallelogram on the direction and the
        // offset, and dividing by the base gives its height; e.g. direction (2,0,0), offset
        // (0,3,0) gives 6 / 2 = 3.
        float area = Vector3.Cross( p_direction, p_point - p_origin ).magnitude;
        return area / p_direction.magnitude;
    }

    public static float Distance( Vector3 p_point, Vector3 p_pointInPlane, Vector3 p_planeNormal ) {
        
        // The distance is signed, positive on the normal's side, and is in true units only when
        // the normal has unit length.
        return Vector3.Dot( p_point - p_pointInPlane, p_planeNormal );
    }

    public static Vector3 IntersectTwoPlanes
    ( Vector3 p_point1, Vector3 p_normal1, 
      Vector3 p_point2, Vector3 p_normal2 ) 
    {
        p_normal1.Normalize();
        p_normal2.Normalize();

        float a,b, c,d;
        float dotp = Vector3.Dot( p_normal1, p_normal2 );

        // div is the squared sine of the angle between the planes, so parallel planes give zero
        // and an infinite or NaN result.
        float div = 1 - dotp * dotp;
        c = Vector3.Dot( p_point1, p_normal1 );
        d = Vector3.Dot( p_point2, p_normal2 );
        a = ( c - d * dotp )/div;
        b = ( d - c * dotp )/div;

        // a and b solve a + b*dotp = c and a*dotp + b = d, so the result lies on both planes and
        // in the span of the two normals.
        return a * p_normal1 + b * p_normal2;
    }

    public static Vector3 Circle3Points( Vector3 _P1, Vector3 _P2, Vector3  _P3 ) {
        Vector3 V1 = _P2 - _P1;
        Vector3 V2 = _P3 - _P1;
        Vector4 L1, L2, L3;
        //monta os planos
        L1 = V2;
        // Each row X·V = |V|²/2 is the perpendicular bisector plane of an edge, and L3 with w 0
        // keeps the solution in the triangle's plane; P1=(0,0,0), P2=(2,0,0), P3=(0,2,0) gives
        // (1,1,0).
        L1.w = V2.sqrMagnitude / 2;
        L2 = V1;
        L2.w = V1.sqrMagnitude / 2;
        //eq 3 é o produto vetorial dos norientados
        L3 = Vector3.Cross( V1 , V2 );
        L3.w = 0;
        //resolve o sistema linear
        Vector3 _Sol = CLinearAlgebra.ResolveSistema( L1, L2, L3 ) + _P1;
        //retorna 
        return _Sol;
    }

    /// <summary>
    /// Solves the 3x3 system whose rows are (x, y, z | w). Rows are only reordered to get nonzero
    /// x and y pivots.
    /// </summary>
    public static Vector3 ResolveSistema( Vector4 L1, Vector4 L2, Vector4 L3 ) {
        Vector3 _Sol = new Vector3();
        //-----------------------
        if (L1.x == 0) {
            //preciso trocar as equações pra evitar a divisão por zero
            if (L2.x == 0) {
                // When every x coefficient is zero, Vector3.zero comes back, and it looks the same
                // as a real solution at the origin.
                if (L3.x == 0) {
                    Debug.LogError( "ResolveSistema recebeu sistema impossível!!" );
                    return Vector3.zero;
                } else {
                    Vector4 vtemp = L3;
                    L3 = L1;
                    L1 = vtemp;
                }
            } else {
                Vector4 vtemp = L2;
                L2 = L1;
                L1 = vtemp;
            }
        }
        //-----------------------
        //eliminação gaussiana
        L2 -= L1 * ( L2.x / L1.x );
        // After these two steps only L1 keeps an x term; if L2 lost its y pivot, it trades places
        // with L3 before the last elimination.
        L3 -= L1 * ( L3.x / L1.x );
        if (L2.y == 0) {
            Vector4 vtemp = L2;
            L2 = L3;
            L3 = vtemp;
        }
        L3 -= L2 * ( L3.y / L2.y );
        //-----------------------
        //resolve e atualiza
        _Sol.z = L3.w / L3.z;
        _Sol.y = ( L2.w - _Sol.z * L2.z ) / L2.y;
        _Sol.x = ( L1.w - _Sol.z * L1.z - _Sol.y * L1.y ) / L1.x;
        //-----------------------
        //retorna...
        return _Sol;
    }


    public static float FindRoot( FloatFunction p_function, FloatFunction p_derivative, float p_guess )
    {
        // Uses at most 10 Newton steps.
        return FindRoot( p_function, p_derivative, p_guess, 10 );
    }

    public static float FindRoot( FloatFunction p_function, FloatFunction p_derivative, float p_guess, int p_maxIteractions )
    {
        float y = p_function( p_guess );

        for (; p_maxIteractions > 0; --p_maxIteractions ) {
            // Newton step: f(x)=x²-2, f'=2x, guess 1 gives 1.5, 1.41667, then 1.414216, where |f|
            // < 0.001 stops it.
            p_guess -= y / p_derivative( p_guess );

            y = p_function( p_guess );

            if( Mathf.Abs(y) < 0.001) {
                return p_guess;
            }
        }
        // If the iterations run out, the last guess is returned even though |f| is still 0.001 or
        // more.
        return p_guess;
    }

    public static Vector3 LineToHorizontalPlaneIntersection( Vector3 linePoint, Vector3 lineVector, float planeHeight ) {
        // tm is the multiple of lineVector that reaches the height; y 10, lineVector.y -2 and
        // height 0 give tm 5.
        float tm =  (planeHeight - linePoint.y) / lineVector.y  ;
        return linePoint + lineVector * tm;
    }

    public static float PlanifiedAngle( Vector3 from, Vector3 to ) {
        // The angle is unsigned, in degrees from 0 to 180, between the XZ projections.
        from.y = to.y = 0;
        return Vector3.Angle( from, to );
    }
    
}

/*
 * Gathers static helpers for Unity scenes: walking transform hierarchies, floor and wall raycasts,
 * random spawn points, enum stepping, time formatting, colour blending and debug drawing. Floor
 * queries cast straight down from 2000 units above a point. Wall queries use layer masks from
 * CGameDirector's layer repository. Both read a hit point of Vector3.zero as no hit.
 * CUnityExtensions at the end exposes several helpers as extension methods that forward unchanged
 * to CUnityUtils or CGameplayUtilities.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class CUnityUtils {
    public CUnityUtils() {
    }
    /// <summary>
    /// GetComponentsInChildren includes p_go itself but by default skips inactive objects, so only
    /// active systems in the hierarchy are started.
    /// </summary>
    public static void PlayParticleSystems(GameObject p_go) {
        ParticleSystem[] systems = p_go.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in systems) {
            ps.Play();
        }
    }
    /// <summary>
    /// Clears the particles already emitted by the same set of systems that PlayParticleSystems
    /// would play.
    /// </summary>
    public static void ClearParticles(GameObject p_go) {
        ParticleSystem[] systems = p_go.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in systems) {
            ps.Clear();
        }
    }
    // Return a random value from the enum passed as input
    public static T GetEnumRandomValue<T>() {
        // Random.Range with int bounds excludes the upper bound, so any index of the array can
        // come out. Enum members sharing one value each appear in the array, so that value is
        // picked more often.
        T[] enumValues = (T[])System.Enum.GetValues(typeof(T));
        return enumValues[Random.Range(0, enumValues.Length)];
    }
    // Increments to the next value a enum has
    public static T AddToEnum<T>(T p_field, int delta) where T : System.IConvertible {
        if (!typeof(T).IsEnum) {
            throw new System.ArgumentException("T must be an enumerated type");
        }

        T[] enumValues = (T[])System.Enum.GetValues(typeof(T));
        // The index is shifted by delta and wrapped by adding Length before the modulo. For
        // example, with four values, index 0 and delta -1 give (0 - 1 + 4) % 4 = 3, the last
        // value. Because of that single Length, delta must be no smaller than minus the member
        // count.
        int index = System.Array.IndexOf(enumValues, p_field);

        //handle end/begin of enum 
        index = (index + delta + enumValues.Length) % (enumValues.Length);

        return enumValues[index];
    }
    // Find a GameObject by its name
    public static GameObject FindGameObject(string name, GameObject root) {
        // Starts the search with the root itself included as a candidate.
        return CUnityUtils.FindGameObject(name, root, true);
    }
    /// <summary>
    /// Checks root only on the top call, then direct children through Transform.Find, then recurses
    /// depth first into each child. The child itself is not rechecked because the parent's Find
    /// already covered it. Transform.Find treats a name containing '/' as a path. Returns null when
    /// nothing matches.
    /// </summary>
    static GameObject FindGameObject(string name, GameObject root, bool p_shouldCheckRoot) {
        if (p_shouldCheckRoot) {
            if (root.name == name) {
                return root;
            }
        }
        Transform transform = root.transform;
        Transform t = transform.Find(name);
        if (t != null) {
            return t.gameObject;
        }
        foreach (Transform child in transform) {
            GameObject obj = FindGameObject(name, child.gameObject, false);
            if (obj != null) {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns true when p_first is any descendant of p_second, at any depth, searched depth first.
    /// A null argument, or the same object passed twice, gives false.
    /// </summary>
    public static bool FirstIsChildOfSecond(GameObject p_first, GameObject p_second) {
        if (p_first == null) {
            return false;
        }

        if (p_second == null) {
            return false;
        }

        if (p_first == p_second) {
            return false;
        }

        foreach (Transform child in p_second.transform) {
            if (child.gameObject == p_first) {
                return true;
            }
            if (FirstIsChildOfSecond(p_first, child.gameObject)) {
                return true;
            }
        }

        return false;
    }
    public static string GetLastFunction() {
        string stackTrace = StackTraceUtility.ExtractStackTrace();
        string[] split = stackTrace.Split('\n');
        return split[Mathf.Min(3, split.Length - 1)];
    }
    public static string GetFullGameObjectName(GameObject p_GO) {
        string destinyName = "";
        // Each ancestor's name is prepended, so an object Gun under Hero under Root yields
        // "/Root/Hero/Gun", with a leading slash.
        for (Transform trans = p_GO.transform; trans != null; trans = trans.parent) {
            destinyName = "/" + trans.gameObject.name + destinyName;
        }

        return destinyName;
    }
    /// <summary>
    /// Climbs from p_transform through its parents and returns the first T found, starting with
    /// p_transform's own object. Returns null after passing the root.
    /// </summary>
    public static T GetComponentInParents<T>(Transform p_transform) where T : Component {
        GameObject go;
        T component = null;
        while (p_transform != null) {
            go = p_transform.gameObject;
            if (go == null) {
                break;
            }

            component = go.GetComponent<T>();
            if (component != null) {
                break;
            }

            if (go.transform == null) {
                break;
            }

            p_transform = go.transform.parent;
        }

        return component;
    }
    public static T GetComponentInParents<T>(GameObject p_gameObject) where T : Component {
        T component = p_gameObject.GetComponent<T>();
        if (component != null) {
            return component;
        }
        if (p_gameObject.transform == null) {
            return null;
        }

        // The Transform overload checks p_gameObject once more before climbing to its parents.
        return GetComponentInParents<T>(p_gameObject.transform);
    }

    /// <summary>
    /// Measures distance to each collider's transform position, not to its surface. A candidate
    /// replaces the current one only when strictly closer, so on a tie the earlier array entry
    /// wins. An empty array gives null.
    /// </summary>
    public static Collider FindClosestCollider(Collider[] colliders, Vector3 pos) {
        if (colliders.Length <= 0) {
            return null;
        }
        Collider closest = colliders[0];
        float dist = Vector3.Distance(pos, colliders[0].transform.position);
        foreach (Collider coll in colliders) {
            float new_d = Vector3.Distance(pos, coll.transform.position);
            if (new_d < dist) {
                dist = new_d;
                closest = coll;
            }
        }
        return closest;
    }
    /// <summary>
    /// Sums unit vectors pointing from each collider's transform toward pos, so near and far
    /// colliders push equally. The sum is not normalized, and an empty array gives zero. A
    /// transform exactly at pos divides zero by zero and makes the result NaN.
    /// </summary>
    public static Vector3 FleeVector(Collider[] colliders, Vector3 pos) {
        Vector3 flee = new Vector3();
        foreach (Collider coll in colliders) {
            Vector3 away = pos - coll.transform.position;
            flee += away / away.magnitude;
        }
        return flee;
    }
    /// <summary>
    /// A position is valid when floor lies below it and a sphere of the given radius, swept down
    /// from 2000 units above, meets no wall layer anywhere along the way.
    /// </summary>
    public static bool IsValidPosition(Vector3 pos, float radius) {
        if (CUnityUtils.ProjectOnFloor(pos) == Vector3.zero) return false;
        pos.y += 2000;
        return !Physics.SphereCast(new Ray(pos, -Vector3.up), radius, float.PositiveInfinity, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
    }
    /// <summary>
    /// Casts down against the layer named Floor. On a miss the default RaycastHit leaves point at
    /// Vector3.zero, which callers treat as failure. Floor surfaces more than 2000 units above pos
    /// are not seen.
    /// </summary>
    public static Vector3 ProjectOnFloor(Vector3 pos) {
        pos.y += 2000;
        RaycastHit hit;
        Physics.Raycast(pos, -Vector3.up, out hit, float.PositiveInfinity, (1 << LayerMask.NameToLayer("Floor")));
        return hit.point;
    }
    /// <summary>
    /// Two casts share the raised start. The first sets obstacleHit when any wall layer lies below
    /// pos. The second returns the Floor hit, as in the other overload.
    /// </summary>
    public static Vector3 ProjectOnFloor(Vector3 pos, out bool obstacleHit) {
        pos.y += 2000;
        RaycastHit hit;
        Physics.Raycast(pos, -Vector3.up, out hit, float.PositiveInfinity, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
        obstacleHit = hit.point != Vector3.zero;
        Physics.Raycast(pos, -Vector3.up, out hit, float.PositiveInfinity, (1 << LayerMask.NameToLayer("Floor")));
        return hit.point;
    }
    public static Vector3 ProjectOnFloorRandomPosition(Transform t, out bool obstHit) {
        // Both single-Transform overloads default to 20 retries.
        return ProjectOnFloorRandomPosition(t, 20, out obstHit);
    }
    public static Vector3 ProjectOnFloorRandomPosition(Transform t) {
        return ProjectOnFloorRandomPosition(t, 20);
    }
    /// <summary>
    /// Samples random points over t's footprint until one lands on floor with no wall above it.
    /// That is up to attemps + 1 samples in all, or two when attemps is 0 or 1. If every sample
    /// fails, the last one is returned even if it is zero or blocked.
    /// </summary>
    public static Vector3 ProjectOnFloorRandomPosition(Transform t, int attemps) {
        bool obstHit = false;
        Vector3 pos = ProjectOnFloor(GetRandomPositionInObject(t), out obstHit);
        int attempCount = 0;
        while (pos == Vector3.zero || obstHit) {
            pos = ProjectOnFloor(GetRandomPositionInObject(t), out obstHit);
            attempCount++;
            if (attempCount >= attemps)
                break;
        }
        return pos;
    }
    /// <summary>
    /// Same search as the overload above, but obstHit reports whether the returned point still had
    /// a wall above it. Callers can use it to reject the fallback result.
    /// </summary>
    public static Vector3 ProjectOnFloorRandomPosition(Transform t, int attemps, out bool obstHit) {
        bool oh = false;
        Vector3 pos = ProjectOnFloor(GetRandomPositionInObject(t), out oh);
        int attempCount = 0;
        while (pos == Vector3.zero || oh) {
            pos = ProjectOnFloor(GetRandomPositionInObject(t), out oh);
            attempCount++;
            if (attempCount >= attemps)
                break;
        }
        obstHit = oh;
        return pos;
    }

    // Creates from one vector a base e1, e2, e3;
    public static bool CreateOrthonormalBase(ref Vector3 e1, out Vector3 e2, out Vector3 e3) {
        // e1 is normalized in place, and e2 begins as a copy of it. The perpendicular chosen is
        // therefore whatever OrthoNormalize produces for parallel input. e3 = e1 × e2 completes
        // the basis, and the method always returns true.
        e2 = e1;
        Vector3.OrthoNormalize(ref e1, ref e2);
        e3 = Vector3.Cross(e1, e2);
        return true;
    }
    public static bool CompatibleLayer(int p_layer, LayerMask p_layerMask) {
        // Tests the bit for p_layer in the mask. For example, layer 8 is bit value 256.
        int layerBit = (1 << p_layer);
        int mask = (p_layerMask.value);
        return ((layerBit & mask) > 0);
    }
    public static Vector3 GetRandomPositionInObject(Transform t) {
        // Picks a point in the rectangle spanned by t.right and t.forward through t.position, half
        // of lossyScale each way. For example, lossyScale.x of 10 gives offsets up to ±5 along
        // t.right.
        return t.position + t.right * Random.Range(-t.lossyScale.x / 2f, t.lossyScale.x / 2f) + t.forward * Random.Range(-t.lossyScale.z / 2f, t.lossyScale.z / 2f);
    }
    public static bool IsInsideObject(Vector3 pos, Transform t) {
        // Compares each world coordinate with t.position offset by the full lossyScale along
        // t.right, t.up and t.forward. For an unrotated t with scale x of 10, x may lie within ±10
        // of the centre, twice the half-extent that GetRandomPositionInObject samples.
        return pos.x <= (t.position + t.right * t.lossyScale.x).x && pos.x >= (t.position - t.right * t.lossyScale.x).x
            && pos.y <= (t.position + t.up * t.lossyScale.y).y && pos.y >= (t.position - t.up * t.lossyScale.y).y
            && pos.z <= (t.position + t.forward * t.lossyScale.z).z && pos.z >= (t.position - t.forward * t.lossyScale.z).z;
    }
    /// <summary>
    /// Solves projectile motion for launch speed: v² = -g·x² / (2·cos²θ·(y − x·tanθ)). Here x is
    /// the horizontal distance, y the height difference and g a positive gravity magnitude. For
    /// example, angle 45, x 10, y 0 and g 10 give v = 10. The root is real only when the target
    /// lies below the launch line; otherwise the result is NaN.
    /// </summary>
    public static Vector3 InitialParabolicVelocity(Transform t, Vector3 target, float angle, float g) {
        float rad = Mathf.Deg2Rad * angle;
        float y = target.y - t.position.y;
        Vector3 targHorizPos = target;
        targHorizPos.y = t.position.y;
        float x = Vector3.Distance(targHorizPos, t.position);
        float v = Mathf.Sqrt(-1 * g * x * x / ((y - x * Mathf.Tan(rad)) * 2 * Mathf.Pow(Mathf.Cos(rad), 2)));
        Vector3 vect = (targHorizPos - t.position).normalized;
        // The horizontal direction is tilted by the launch angle toward t.up, which is the world
        // vertical only when t is upright.
        vect = Vector3.RotateTowards(vect, t.up, rad, 0);
        return vect.normalized * v;
    }
    /// <summary> 
    /// Check a vector3 for Nan and Infinity values
    /// </summary>
    /// <param name="v">the vector3 to check</param>
    /// <returns> true if the vector is valid, false if not</returns>
    public static bool IsValidVecto3(Vector3 v) {
        for (int i = 0; i < 3; i++) {
            if (float.IsNegativeInfinity(v[i]) || float.IsPositiveInfinity(v[i]) || float.IsNaN(v[i]))
                return false;
        }
        return true;
    }
    public static bool RollD2() {
        // Random.value covers [0, 1] inclusive, so this returns true about half the time.
        return Random.value <= 0.5d;
    }
    /// <summary>
    /// Each sample starts at a random point in a sphere of the given radius, centred 2·radius above
    /// center. It casts 4·radius down onto floor layers and tries at most three samples. The first
    /// non-zero hit is returned, or Vector3.zero when all of them miss.
    /// </summary>
    public static Vector3 GetRandomPositionInSphere(Vector3 center, float radius) {
        int maxAttemp = 3;
        Vector3 testPos = center + Vector3.up * 2f * radius + Random.insideUnitSphere * radius;
        RaycastHit hit;
        Physics.Raycast(testPos, -Vector3.up, out hit, 4 * radius, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());
        for (int i = 0; i < maxAttemp; i++) {
            testPos = center + Vector3.up * 2f * radius + Random.insideUnitSphere * radius;
            Physics.Raycast(testPos, -Vector3.up, out hit, 4 * radius, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());

            if (hit.point != Vector3.zero)  //found
                break;
        }
        return hit.point;
    }
    /// <summary>
    /// Like GetRandomPositionInSphere, with up to five samples. A floor hit is accepted only when a
    /// ray from center to it crosses no wall layer. If all five fail, the last sample's hit is
    /// returned even if a wall blocks it, or zero if it missed the floor.
    /// </summary>
    public static Vector3 GetValidyPositionInSphere(Vector3 center, float radius) {
        int maxAttemp = 5;
        Vector3 testPos;
        var hit = new RaycastHit();
        for (int i = 0; i < maxAttemp; i++) {
            testPos = center + Vector3.up * 2f * radius + Random.insideUnitSphere * radius;
            Physics.Raycast(testPos, -Vector3.up, out hit, 4 * radius, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue());

            if (hit.point == Vector3.zero) {
                continue;
            }
            RaycastHit raycastHit;
            Physics.Raycast(center, (hit.point - center).normalized, out raycastHit, (hit.point - center).magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
            if (raycastHit.point == Vector3.zero) {
                break;
            }
        }
        return hit.point;
    }

    /// <summary>
    /// Any n at or below 1 gives 1. Results past 12! exceed the int range and wrap, since C# int
    /// arithmetic is unchecked by default.
    /// </summary>
    public static int Fatorial(int n) {
        if (n <= 1)
            return 1;
        return n * Fatorial(n - 1);
    }
    /// <summary>
    /// Computes n choose p from factorials. For example, Comb(5, 2) = 120 / (2 · 6) = 10. Through
    /// Fatorial, n must stay at 12 or below for an exact result.
    /// </summary>
    public static int Comb(int n, int p) {
        return (CUnityUtils.Fatorial(n) / (CUnityUtils.Fatorial(p) * CUnityUtils.Fatorial(n - p)));
    }

    /// <summary>
    /// Input under 0.4 in magnitude is a dead zone returning zero. For example, (0.3, 0, 0.3) has
    /// magnitude 0.42 and passes.
    /// </summary>
    public static Vector3 InputDirectionToWorld(Vector3 inputAxis, Transform reference) {
        if (inputAxis.magnitude < 0.4f) {
            return Vector3.zero;
        }
        float dist;
        Vector3 camForw, camRight, result;

        float y = inputAxis.x;
        float x = inputAxis.z;

        Plane plane = new Plane(Vector3.up, reference.position);
        // camForw runs from the reference to where the camera's ray, aimed one camera-up above the
        // reference, crosses the reference's horizontal plane. The result is input.x along camera
        // right minus input.z along camForw, flattened to y = 0 and not normalized.
        Ray ray = new Ray(Camera.main.transform.position, (reference.position + Camera.main.transform.up) - Camera.main.transform.position);

        plane.Raycast(ray, out dist);

        camRight = Camera.main.transform.right;

        camForw = (ray.GetPoint(dist) - reference.position);
        camForw.Normalize();

        result = (camRight * y) - (camForw * x);
        result.y = 0;

        return result;
    }
    public static string ToClockFormat(float time) {
        // Truncates to whole seconds. Under an hour it gives mm:ss, so 125.7 becomes "02:05". From
        // an hour up it gives hours and minutes and drops the seconds, so 3725 becomes "01h02min".
        // Hours past 99 print in full.
        int remainingTime = (int)time;

        int hours = Mathf.FloorToInt(remainingTime / 3600);
        remainingTime -= hours * 3600;

        int minutes = Mathf.FloorToInt(remainingTime / 60);
        remainingTime -= minutes * 60;

        int seconds = remainingTime;

        string firstAmount = "";
        string second = "";
        string third = "";

        if (minutes < 10)
            second += "0";
        second += minutes;

        if (hours > 0) {
            if (hours < 10)
                firstAmount += "0";

            firstAmount += hours;
            return firstAmount + "h" + second + "min";

        }
        else {
            if (seconds < 10)
                third += "0";
            third += seconds;
            return second + ":" + third;
        }
    }

    public static void CalculateScale(ref Vector2 scale, EScaleFunction func) {
        // Makes both components equal by the chosen rule. For example, (4, 9) becomes (6.5, 6.5)
        // for Average and (6, 6) for Geometric. X and Y copy one component over the other.
        switch (func) {
            case EScaleFunction.Average:
                scale.x = scale.y = (scale.x + scale.y) / 2;
                break;
            case EScaleFunction.Geometric:
                scale.x = scale.y = Mathf.Sqrt(scale.x * scale.y);
                break;
            case EScaleFunction.Max:
                scale.x = scale.y = Mathf.Max(scale.x, scale.y);
                break;
            case EScaleFunction.Min:
                scale.x = scale.y = Mathf.Min(scale.x, scale.y);
                break;
            case EScaleFunction.X:
                scale.y = scale.x;
                break;
            case EScaleFunction.Y:
                scale.x = scale.y;
                break;
        }
    }
    public static string ToClockFormatSeconds(float time) {
        // Splitting into minutes and adding them back yields total whole seconds. For example,
        // 125.7 gives "125" and 7 gives "07"; only values under 10 get a leading zero.
        int minutes = (int)time / 60;
        int seconds = (int)time % 60;

        seconds = seconds + minutes * 60;

        string timeString = "";

        if (seconds < 10)
            timeString = timeString + "0";

        timeString += seconds;
        return timeString;
    }
    public static void SetLayerRecursively(GameObject target, int layer) {
        target.layer = layer;
        // Enumerating a Transform visits all direct children, active or not, so every descendant
        // takes the layer.
        foreach (Transform tr in target.transform) {
            CUnityUtils.SetLayerRecursively(tr.gameObject, layer);
        }
    }
    public static bool WallsBetween(Vector3 begin, Vector3 end) {
        // True if any of three wall-layer rays hits. The first is the straight segment. The other
        // two start 3 units above and below begin, with directions tilted a further 3 units up or
        // down, and each is cast for the straight-line length.
        return Physics.Raycast(begin, (end - begin).normalized, (end - begin).magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()) ||
            Physics.Raycast(begin + Vector3.up * 3f, (end - begin + Vector3.up * 3f).normalized, (end - begin).magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue()) ||
            Physics.Raycast(begin - Vector3.up * 3f, (end - begin - Vector3.up * 3f).normalized, (end - begin).magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
    }
    /// <summary>
    /// Casts only the straight ray. On a miss the default RaycastHit is returned, with point
    /// Vector3.zero and a null collider.
    /// </summary>
    public static RaycastHit WallsBetweenHit(Vector3 begin, Vector3 end) {
        RaycastHit hit;
        Physics.Raycast(begin, (end - begin).normalized, out hit, (end - begin).magnitude, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
        return hit;
    }

    public static void DrawCircle(Vector3 position, Vector3 fowardVector, float anglePrecision, float range, Color color) {
        CUnityUtils.DrawCircle(position, fowardVector, anglePrecision, range, color, color);
    }
    /// <summary>
    /// Rotates the normalized forward vector about world Y in anglePrecision steps to draw a closed
    /// gizmo circle in the horizontal plane. The last step is clamped to 360, and each segment
    /// takes its colour at its midpoint angle. With precision 90, the first segment uses t = 0.125.
    /// anglePrecision must be positive for the loop to end.
    /// </summary>
    public static void DrawCircle(Vector3 position, Vector3 fowardVector, float anglePrecision, float range, Color initColor, Color endColor) {
        Vector3 vector = fowardVector.normalized;
        for (float angle = 0f; angle < 360; angle += anglePrecision) {
            float angleNext = Mathf.Min(angle + anglePrecision, 360f);
            Color color = Color.Lerp(initColor, endColor, (angle + angleNext) / 2 / 360f);
            Gizmos.color = color;
            Gizmos.DrawLine(position + Quaternion.Euler(0f, angle, 0f) * vector * range, position + Quaternion.Euler(0f, angleNext, 0f) * vector * range);
        }

    }
    public static void DrawCircle(Vector3 position, Vector3 fowardVector, float anglePrecision, float range, Color color, float duration) {
        CUnityUtils.DrawCircle(position, fowardVector, anglePrecision, range, color, color, duration);
    }
    /// <summary>
    /// Draws the same segments with Debug.DrawLine, which keeps each line for duration seconds and
    /// can be called outside gizmo callbacks.
    /// </summary>
    public static void DrawCircle(Vector3 position, Vector3 fowardVector, float anglePrecision, float range, Color initColor, Color endColor, float duration) {
        Vector3 vector = fowardVector.normalized;
        for (float angle = 0f; angle < 360; angle += anglePrecision) {
            float angleNext = Mathf.Min(angle + anglePrecision, 360f);
            Color color = Color.Lerp(initColor, endColor, (angle + angleNext) / 2 / 360f);
            Debug.DrawLine(position + Quaternion.Euler(0f, angle, 0f) * vector * range, position + Quaternion.Euler(0f, angleNext, 0f) * vector * range, color, duration);
        }
    }
    /// <summary>
    /// Draws both edges at ±angleRange/2 and the arc between them, clamping the last arc step to
    /// the edge. fowardVector is not normalized here, so its length scales range.
    /// </summary>
    public static void DrawPie(Vector3 position, Vector3 fowardVector, float anglePrecision, float range, float angleRange, Color color) {
        Gizmos.color = color;
        Gizmos.DrawLine(position, position + Quaternion.Euler(0f, -angleRange / 2f, 0f) * fowardVector * range);
        Gizmos.DrawLine(position, position + Quaternion.Euler(0f, angleRange / 2f, 0f) * fowardVector * range);

        for (float angle = -angleRange / 2f; angle < angleRange / 2f; angle += anglePrecision) {
            Gizmos.DrawLine(position + Quaternion.Euler(0f, angle, 0f) * fowardVector * range,
                position + Quaternion.Euler(0f, Mathf.Min(angle + anglePrecision, angleRange / 2f), 0f) * fowardVector * range);
        }
    }


    /// <summary>
    /// Clamps val to [0, 1] and raises it to power. With iso, the curve becomes symmetric about
    /// 0.5: val is mapped to [-1, 1], given a sign-preserving power, then mapped back. For example,
    /// 0.75 with power 2 gives 0.625, and 0.25 gives 0.375.
    /// </summary>
    public static float PowerFunction(float val, float power, bool iso) {
        val = Mathf.Clamp01(val);
        if (iso) {
            val *= 2;
            val -= 1;
        }

        val = Mathf.Pow(val < 0 ? -val : val, power) * (val < 0 ? -1 : 1);
        if (iso) {
            val += 1;
            val /= 2;
        }

        return val;
    }
    public static void SetColor(ref EColorInfluence colorInfluence, ref Color colorA, ref Color colorB, ref Color outColor) {
        CUnityUtils.SetColor(ref colorInfluence, ref colorA, ref colorB, ref outColor, true);
    }
    /// <summary>
    /// Writes outColor's RGB according to the mode, and leaves it untouched for any unlisted mode.
    /// With ignoreAlpha, which the shorter overload passes as true, alpha is the product of both
    /// alphas in every mode. Otherwise alpha follows the mode, clamped to [0, 1] for Aditive and
    /// Subtractive.
    /// </summary>
    public static void SetColor(ref EColorInfluence colorInfluence, ref Color colorA, ref Color colorB, ref Color outColor, bool ignoreAlpha) {
        switch (colorInfluence) {
            case EColorInfluence.None:
                outColor.r = colorA.r; outColor.g = colorA.g; outColor.b = colorA.b;
                break;
            case EColorInfluence.Multiply:
                outColor.r = colorA.r * colorB.r;
                outColor.g = colorA.g * colorB.g;
                outColor.b = colorA.b * colorB.b;
                break;
            case EColorInfluence.Aditive:
                outColor.r = Mathf.Clamp(colorA.r + colorB.r, 0, 255);
                outColor.g = Mathf.Clamp(colorA.g + colorB.g, 0, 255);
                outColor.b = Mathf.Clamp(colorA.b + colorB.b, 0, 255);
                break;
            case EColorInfluence.Subtractive:
                outColor.r = Mathf.Clamp(colorA.r - colorB.r, 0, 255);
                outColor.g = Mathf.Clamp(colorA.g - colorB.g, 0, 255);
                outColor.b = Mathf.Clamp(colorA.b - colorB.b, 0, 255);
                break;
        }
        if (ignoreAlpha) {
            outColor.a = colorA.a * colorB.a;
        }
        else {
            switch (colorInfluence) {
                case EColorInfluence.None:
                    outColor.a = colorA.a;
                    break;
                case EColorInfluence.Multiply:
                    outColor.a = colorA.a * colorB.a;
                    break;
                case EColorInfluence.Aditive:
                    outColor.a = Mathf.Clamp01(colorA.a + colorB.a);
                    break;
                case EColorInfluence.Subtractive:
                    outColor.a = Mathf.Clamp01(colorA.a - colorB.a);
                    break;
            }
        }
    }

    /// <summary>
    /// Inserts a space before every ASCII capital, the first included, so "MaxHealth" becomes " Max
    /// Health". Other characters are copied unchanged.
    /// </summary>
    public static string FromCamelCaseToSpace(string camelCased) {
        string result = string.Empty;
        for (int i = 0; i < camelCased.Count(); i++) {
            if (camelCased.ElementAt(i) >= 'A' && camelCased.ElementAt(i) <= 'Z') {
                result = result + " " + camelCased.ElementAt(i);
                continue;
            }

            result = result + camelCased.ElementAt(i);
        }
        return result;
    }
    public static string TimeToString(int seconds) {
        // Minutes are unpadded and seconds use two digits, so 125 gives "2:05".
        return (seconds / 60).ToString() + ":" + (seconds % 60).ToString("00");
    }

    /// <summary>
    /// Loads a prefab by path from a Resources folder and instantiates it locally rather than
    /// through CNetwork. A path that loads nothing makes Instantiate throw.
    /// </summary>
    public static GameObject InstantiateFromResources(string path) {
        GameObject gameObj = (GameObject)Resources.Load(path);

        return (GameObject)GameObject.Instantiate(gameObj);
    }

    /// <summary>
    /// Returns the CHeroInputBrain on the hero of the first locally allocated seat whose profile
    /// equals p. Returns null when no seat matches.
    /// </summary>
    public static CHeroInputBrain GetInputBrain(IProfile p) {
        var seats = CGameController.GetInstance().GetAllGameSeats();
        foreach (var seat in seats) {
            if (seat.State == ESeatState.LOCAL_ALLOCATED && seat.Profile.Equals(p)) {
                return seat.GameplayInfo.Hero.GetComponent<CHeroInputBrain>();
            }
        }
        return null;
    }

    /// <summary>
    /// Checks transform for a CActor, then each parent in turn, and returns null past the root.
    /// </summary>
    public static CActor ParentActor(Transform transform) {
        var actor = transform.GetComponent<CActor>();
        if (actor == null && transform.parent != null)
            actor = CUnityUtils.ParentActor(transform.parent);
        return actor;
    }

}

/// <summary>
/// Extension forms such as cols.GetAliveActors() or pos.ProjectOnFloor(), each forwarding its
/// arguments unchanged.
/// </summary>
public static class CUnityExtensions {
    /// <summary>
    /// Runs action on each element in enumeration order, enumerating source once and completely.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> source, System.Action<T> action) {
        foreach (var element in source) {
            action.Invoke(element);
        }
    }

    /// <summary>
    /// The enum value delta places away in declared order, wrapping at both ends.
    /// </summary>
    public static T AddToEnum<T>(this T p_field, int delta) where T : System.IConvertible {
        return CUnityUtils.AddToEnum(p_field, delta);
    }

    public static Collider[] GetAliveActors(this Collider[] cols) {
        return CGameplayUtilities.GetAliveActors<Collider>(cols);
    }

    public static Collider[] GetDeadActors(this Collider[] cols) {
        return CGameplayUtilities.GetDeadActors<Collider>(cols);
    }

    /// <summary>
    /// Sorts the array in place, nearest to pos first, and returns it.
    /// </summary>
    public static Collider[] SortDistancesBottomUp(this Collider[] cols, Vector3 pos) {
        return CGameplayUtilities.SortDistancesBottomUp(pos, cols);
    }

    public static Vector3 ProjectOnFloor(this Vector3 pos) {
        return CUnityUtils.ProjectOnFloor(pos);
    }

    public static bool IsValidPosition(this Vector3 pos, float radius) {
        return CUnityUtils.IsValidPosition(pos, radius);
    }
}

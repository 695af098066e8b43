/*
 * Moves the camera so that every tracked target stays inside its view, looking down at a fixed
 * pitch from a heading on the ground plane. FixedUpdate refreshes each target's camera ball,
 * builds the four frustum side planes from the cached CCameraPrecalc, works out an ideal look
 * point and feeds it to a position smoother. Update then reads the smoothed look point, backs the
 * camera along its view line until all targets fit, clamps its height, adds shake and places the
 * transform. Players are registered automatically until some caller registers a target explicitly.
 * Heading turns and distance changes arrive as RPCs sent only by the server.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Random = UnityEngine.Random;

public class CCameraFollow : CCriticalComponent
{
    /// <summary>
    /// When set, all positions are still computed but PlaceCamera leaves the transform untouched.
    /// </summary>
    public bool m_onlySimulate;
    public bool m_showGizmos;
    public bool m_debug;

    /// <summary>
    /// Downward pitch in degrees used by CCameraPrecalc; writes through the Angle property are
    /// clamped to 1..89.
    /// </summary>
    public float m_angle;
    /// <summary>
    /// Heading around the world Y axis in degrees; GetPlanarDirection turns it into a horizontal
    /// forward vector.
    /// </summary>
    public float m_planarAngle;

    /// <summary>
    /// Bounds on the camera's height above the look position, enforced by LimitCameraHeight;
    /// ChangeMinMaxDistanceRPC eases both at runtime by animating these fields by name.
    /// </summary>
    public float m_maxDistance = 30;
    public float m_minDistance = 22;
    /// <summary>
    /// Speed, acceleration and dead-zone limits handed to every CPositionSmoother this component
    /// creates.
    /// </summary>
    public float m_maxSpeed = 5;
    public float m_maxAcceleration = 1;
    public float m_deadRadius = 3;

    /// <summary>
    /// Radius around each ball center that must stay inside the frustum planes.
    /// </summary>
    public float m_targetRadius = 15;

    public float m_maxAngularSpeed = 10; // Graus por Segundo!!
    /// <summary>
    /// If the new ideal look point lands farther than this from the current one, the smoother is
    /// rebuilt instead of travelling the gap.
    /// </summary>
    public float m_teleportDistance = 30;

    /// <summary>
    /// Pairs of the followed Transform and the ball whose center is framed; entries with a
    /// destroyed Transform or a null ball are dropped by SanitizeTargets on each tick.
    /// </summary>
    protected List<CTuple<Transform, ICameraBall>> m_targets = new List<CTuple<Transform, ICameraBall>>();
    /// <summary>
    /// Active shakes; GetCameraShake advances them and drops the expired ones every Update.
    /// </summary>
    protected List<CShakeInfo> m_shakeList = new List<CShakeInfo>();

    public GameObject m_amazingBallPrefab;

    /// <summary>
    /// Last look point and camera position computed in Update, returned by the getters below.
    /// </summary>
    protected Vector3 m_lookPosition;
    protected Vector3 m_cameraPosition;

    private CCameraPrecalc _m_precalc;
    private CPositionSmoother _m_lookSmoother;

    /// <summary>
    /// Duration and progress of the current heading turn, set by SetPlanarDirectionRPC and advanced
    /// in ProcessCameraRotation.
    /// </summary>
    protected float m_timeToTurn;
    protected float m_turnTimer;
    
    /// <summary>
    /// Target heading and the heading the turn started from; a turn runs while m_newPlanarAngle
    /// differs from m_planarAngle.
    /// </summary>
    protected float m_newPlanarAngle;
    protected float m_originalPlanarAngle;

    /// <summary>
    /// False while the list holds only automatically added players; the first explicit
    /// RegisterTarget(Transform) clears those and sets it.
    /// </summary>
    private bool m_gotGenuineTargets = false;

    void Awake()
    {
        // Matching the target heading to the inspector value keeps ProcessCameraRotation from
        // starting a turn on the first frame.
        m_newPlanarAngle = m_planarAngle;

        if (m_amazingBallPrefab == null)
        {
            Debug.LogWarning("Não existe um link para o prefab da Amazing Ball no CCameraFollow!");
        }
    }

    void Update()
    {
        // Paused game: the camera stays where it is.
        if (Time.timeScale == 0)
        {
            return;
        }

        // Cleanup runs before the fallback check below so that destroyed targets count as gone.
        SanitizeTargets();
        ProcessCameraRotation();

        // Fallback: with no explicit targets, every player collider whose object has a CActor is
        // registered on each frame the list is empty.
        if (!m_gotGenuineTargets && m_targets.Count == 0)
        {
            Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

            foreach (Collider col in players)
            {
                if (col.GetComponent<CActor>() != null)
                {
                    InternalRegister(col.transform, SetupTarget(col.transform));
                }
            }
        }

        if (m_targets.Count == 0)
        {
            return;
        }

        // A single target is framed from its raw center, bypassing the smoother; with several, the
        // smoothed point fed by FixedUpdate is used.
        if (m_targets.Count == 1)
        {
            m_lookPosition = m_targets[0].Second.GetRawCenter();
        }
        else
        {
            m_lookPosition = GetSmoothPosition();
        }

        // Uses the precalc last recalculated in FixedUpdate, so the planes and the look point
        // share one camera orientation.
        Vector3[] planesPoints = CalculateBestPlanes(m_targets, m_precalc);
        m_cameraPosition = GetRequiredHeight(m_lookPosition, planesPoints, m_precalc);
        // m_lookPosition is passed as the reference height, so the limits measure height above the
        // look point.
        m_cameraPosition = LimitCameraHeight(m_cameraPosition, m_lookPosition, m_maxDistance, m_minDistance, m_precalc);

        // Shake is added after the height clamp, so it can briefly push past the limits.
        m_cameraPosition += GetCameraShake();

        // The look-at point is one unit along the view direction, so the orientation comes from
        // the precalc and is not aimed at the look position.
        PlaceCamera(m_cameraPosition + m_precalc.cameraDirection, m_cameraPosition);
    }

    void FixedUpdate()
    {
        if (Time.timeScale == 0)
        {
            return;
        }

        // The framing work runs at a fixed rate; Update only consumes its smoothed result.
        SanitizeTargets();

        if (!AreTargetsAvailable())
        {
            // With nothing to follow, the smoother's motion is zeroed so it does not drift before
            // targets return.
            m_lookSmoother.m_speed = Vector3.zero;
            m_lookSmoother.m_accel = Vector3.zero;

            return;
        }

        // Ball centers are refreshed before any GetCenter call below.
        UpdateCameraBalls(m_targets);

        Vector3 boundsCenter = CalculateBoundsCenter(m_targets);

        // Recalculate returns early when aspect, heading and pitch are unchanged.
        m_precalc.Recalculate(GetPlanarDirection(), m_angle);
        Vector3[] planesPoints = CalculateBestPlanes(m_targets, m_precalc);

        Vector3 cameraPos = GetOptimalCameraPosition(planesPoints, m_precalc);
        // The look point is where the optimal camera's view line crosses the horizontal plane at
        // the height of the targets' bounding-box center.
        Vector3 lookPos = CLinearAlgebra.LineToHorizontalPlaneIntersection(cameraPos, m_precalc.cameraDirection, boundsCenter.y);
        
        if ((m_lookPosition - lookPos).magnitude > m_teleportDistance)
        {
            // A new smoother with the same limits replaces the old instance and whatever motion it
            // held, before the far point is fed.
            _m_lookSmoother = new CPositionSmoother(m_maxSpeed, m_maxAcceleration, m_deadRadius);
        }

        m_lookSmoother.FeedPosition(lookPos);
    }

    public CPositionSmoother GetSmoother()
    {
        return m_lookSmoother;
    }

    public CCameraPrecalc GetPrecalc()
    {
        return m_precalc;
    }

    public float Angle
    {
        get { return m_angle; }
        // Example: 95 becomes 89 and -10 becomes 1.
        set { m_angle = Mathf.Min(89, Mathf.Max(1, value)); }
    }

    protected Camera m_camera
    {
        // Uses the GameObject.camera accessor, so this component must sit on the camera's own
        // object.
        get { return gameObject.camera; }
    }

    /// <summary>
    /// Built lazily on first use with the current heading and pitch.
    /// </summary>
    protected CCameraPrecalc m_precalc
    {
        get
        {
            if (_m_precalc == null)
            {
                _m_precalc = new CCameraPrecalc(m_camera);
                _m_precalc.Recalculate(GetPlanarDirection(), m_angle);
            }

            return _m_precalc;
        }
    }

    /// <summary>
    /// Matches on the Transform only; it does not check whether that entry's ball is still valid.
    /// </summary>
    public bool IsRegistered(Transform tr)
    {
        CTuple<Transform, ICameraBall> result = m_targets.Find(x => x.First == tr);
        return result != null;
    }

    /// <summary>
    /// Registers with a ball that eases from startPoint to the target's real center over time
    /// seconds; it neither clears automatic targets nor sets m_gotGenuineTargets.
    /// </summary>
    public void RegisterTarget(Transform target, Vector3 startPoint, float time)
    {
        InternalRegister(target, SetupInterpolatingTarget(target, startPoint, time));
    }

    /// <summary>
    /// Faz com que o gerenciador de camera comece a "olhar" ou a focar no objeto informado...
    /// </summary>
    /// <param name="target">O objeto a ser seguido pela camera...</param>
    public void RegisterTarget(Transform target)
    {
        // The first explicit registration discards the auto-added players.
        if (!m_gotGenuineTargets)
        {
            m_targets.Clear();
            m_gotGenuineTargets = true;
        }

        InternalRegister(target, SetupTarget(target));
    }

    /// <summary>
    /// Registering a Transform again replaces its old entry and moves it to the end of the list.
    /// </summary>
    private void InternalRegister(Transform target, ICameraBall ball)
    {
        CTuple<Transform, ICameraBall> t;

        t = m_targets.Find(x => x.First == target);

        if (t != null)
        {
            m_targets.Remove(t);
        }

        m_targets.Add(CTuple.New<Transform, ICameraBall>(target, ball));
    }

    /// <summary>
    /// Faz com que o gerenciador de camera pare de "olhar" ou focar no objeto informado...
    /// </summary>
    /// <param name="target">O objeto a parar de ser seguido ou focado pela camera...</param>
    public void UnregisterTarget(Transform p_target)
    {
        if (p_target == null)
        {
            return;
        }

        if (m_debug)
        {
            Debug.Log("Unregister Target = " + p_target.gameObject.name);
        }

        // Removes every entry for this Transform.
        m_targets.RemoveAll((CTuple<Transform, ICameraBall> x) => { return x.First == p_target; });

        if (m_targets.Count == 0)
        {
            // With the list empty, Update falls back to registering all players again.
            m_gotGenuineTargets = false;
        }
    }

    public void ChangeMinMaxDistance(float p_newMinDistance, float p_newMaxDistance, float p_time)
    {
        //interpola minDistance e maxDistance
        if (CNetwork.IsServer())
        {
            // Only the server issues the change, buffered so that late joiners also receive it; on
            // clients this method does nothing.
            CNetwork.Call("ChangeMinMaxDistanceRPC", this, RPCMode.AllBuffered,
                          new object[] { p_newMinDistance, p_newMaxDistance, p_time });
        }
    }

    [CriticalRPC]
    protected void ChangeMinMaxDistanceRPC(float p_newMinDistance, float p_newMaxDistance, float p_time)
    {
        // Eases both distances from their current values to the new ones over p_time seconds using
        // the GameObject's Animation component.
        AnimationClip clip = new AnimationClip();
        AnimationCurve curve;

        curve = AnimationCurve.EaseInOut(0, m_maxDistance, p_time, p_newMaxDistance);
        clip.SetCurve("", typeof(CCameraFollow), "m_maxDistance", curve);

        curve = AnimationCurve.EaseInOut(0, m_minDistance, p_time, p_newMinDistance);
        clip.SetCurve("", typeof(CCameraFollow), "m_minDistance", curve);

        animation.AddClip(clip, "distanceInterp");
        animation.Play("distanceInterp");

        // The clip is removed 0.1 s after the curves end.
        CallAsync(p_time + 0.1f, () =>
        {
            animation.RemoveClip("distanceInterp");
        });
    }

    /// <summary>
    /// Wraps the regular ball so that the framed point starts at p_basePosition.
    /// </summary>
    private ICameraBall SetupInterpolatingTarget(Transform tr, Vector3 p_basePosition, float p_time)
    {
        ICameraBall ball = SetupTarget(tr);
        return new CInterpolatingCameraBall(ball, p_basePosition, p_time);
    }

    /// <summary>
    /// Reuses a CCameraBall already under tr; otherwise it instantiates the prefab as a child at
    /// tr's origin. Without a prefab it returns null, and SanitizeTargets then drops that entry
    /// with a warning.
    /// </summary>
    private ICameraBall SetupTarget(Transform tr)
    {
        if(m_amazingBallPrefab == null)
        {
            return null;
        }
        
        ICameraBall ball = tr.gameObject.GetComponentInChildren<CCameraBall>();

        if (ball != null)
        {
            return ball;
        }

        GameObject go = (GameObject)Instantiate(m_amazingBallPrefab);

        go.transform.parent = tr;
        go.transform.localPosition = Vector3.zero;

        ball = go.GetComponent<CCameraBall>();

        return ball;
    }

    /// <summary>
    /// Linear heading interpolation: with m_timeToTurn at 9 s, after 4.5 s the heading is halfway
    /// between m_originalPlanarAngle and m_newPlanarAngle.
    /// </summary>
    private void ProcessCameraRotation()
    {
        //so processa se for necessario e se ainda nao bateu o angulo!
        if (m_newPlanarAngle != m_planarAngle && m_turnTimer <= m_timeToTurn)
        {
            m_turnTimer += Time.deltaTime;

            //faz a interpolacao
            float prop = Mathf.Clamp01(m_turnTimer / m_timeToTurn);

            // Writing the exact target makes both angles equal, which stops further turning.
            if (prop == 1)
            {
                //completou a rotacao setando o valor final
                m_planarAngle = m_newPlanarAngle;
            }
            else
            {
                m_planarAngle = Mathf.Lerp(m_originalPlanarAngle, m_newPlanarAngle, prop);
            }
        }
    }

    /// <summary>
    /// Unity's overloaded == makes destroyed Transforms compare equal to null, so entries for
    /// destroyed objects are removed here.
    /// </summary>
    private void SanitizeTargets()
    {
        m_targets.RemoveAll((CTuple<Transform, ICameraBall> x) => 
        { 
            bool isStale = (x.First == null) || (x.Second == null);

            if (isStale)
            {
                Debug.LogWarning("CCameraFollow automatically unregistered a target. Check your code!");
            }

            return isStale;
        });
    }

    private bool AreTargetsAvailable()
    {
        return !(m_targets.Count == 0);
    }

    private Vector3 GetHighestTarget()
    {
        Vector3 highest = m_targets[0].Second.GetCenter();

        for (int i = 1; i < m_targets.Count; i++)
        {
            if (highest.y < m_targets[i].Second.GetCenter().y)
            {
                highest = m_targets[i].Second.GetCenter();
            }
        }
        
        return highest;
    }

    /// <summary>
    /// Slides the point along the view line until its height above p_highestTarget falls within
    /// [p_minHeight, p_maxHeight]; dividing by cameraDirection.y turns the height error into a
    /// distance along the line. Example: with max 30 and diff 40, y drops by exactly 10.
    /// </summary>
    private Vector3 LimitCameraHeight(Vector3 p_position, Vector3 p_highestTarget, float p_maxHeight, float p_minHeight, CCameraPrecalc p_precalc)
    {
        float diff = p_position.y - p_highestTarget.y;

        if (diff > p_maxHeight)
        {
            return p_position - p_precalc.cameraDirection * ((diff - p_maxHeight) / p_precalc.cameraDirection.y);
        }
        else if (diff < p_minHeight)
        {
            return p_position + p_precalc.cameraDirection * ((p_minHeight - diff) / p_precalc.cameraDirection.y);
        }

        return p_position;
    }

    /// <summary>
    /// lr is a point where the top and bottom planes meet, bl one where left and right meet.
    /// Whichever lies further back along cameraDirection is the base, shifted along cameraUp or
    /// cameraRight by CLinearAlgebra.Distance on that axis.
    /// </summary>
    private Vector3 GetOptimalCameraPosition(Vector3[] p_planesPoints, CCameraPrecalc p_precalc)
    {
        Vector3 lr, bl, camPos;
        lr = CLinearAlgebra.IntersectTwoPlanes(p_planesPoints[1], p_precalc.bottomNormal, p_planesPoints[0], p_precalc.topNormal);
        bl = CLinearAlgebra.IntersectTwoPlanes(p_planesPoints[2], p_precalc.leftNormal, p_planesPoints[3], p_precalc.rightNormal);

        if (Vector3.Dot(p_precalc.cameraDirection, lr - bl) > 0)
        {
            camPos = bl - p_precalc.cameraUp * CLinearAlgebra.Distance(bl, lr, p_precalc.cameraUp);
        }
        else
        {
            camPos = lr - p_precalc.cameraRight * CLinearAlgebra.Distance(lr, bl, p_precalc.cameraRight);
        }

        return camPos;
    }

    /// <summary>
    /// For each plane, t = dot(look - point, n) / dot(dir, n) is the distance back along
    /// cameraDirection at which the camera lies on that plane. The largest t, never below zero,
    /// satisfies every plane and keeps the camera from passing in front of the look point.
    /// </summary>
    private Vector3 GetRequiredHeight(Vector3 p_lookPosition, Vector3[] p_planesPoints, CCameraPrecalc p_precalc)
    {
        float max = 0;
        float curr = Vector3.Dot((p_lookPosition - p_planesPoints[0]), p_precalc.topNormal) / Vector3.Dot(p_precalc.cameraDirection, p_precalc.topNormal);

        max = Mathf.Max(max, curr);

        curr = Vector3.Dot((p_lookPosition - p_planesPoints[1]), p_precalc.bottomNormal) / Vector3.Dot(p_precalc.cameraDirection, p_precalc.bottomNormal);
        max = Mathf.Max(max, curr);

        curr = Vector3.Dot((p_lookPosition - p_planesPoints[2]), p_precalc.leftNormal) / Vector3.Dot(p_precalc.cameraDirection, p_precalc.leftNormal);
        max = Mathf.Max(max, curr);

        curr = Vector3.Dot((p_lookPosition - p_planesPoints[3]), p_precalc.rightNormal) / Vector3.Dot(p_precalc.cameraDirection, p_precalc.rightNormal);
        max = Mathf.Max(max, curr);

        return p_lookPosition - max * p_precalc.cameraDirection;
    }

    protected CPositionSmoother m_lookSmoother
    {
        get
        {
            if (_m_lookSmoother == null)
            {
                _m_lookSmoother = new CPositionSmoother(m_maxSpeed, m_maxAcceleration, m_deadRadius);
            }

            return _m_lookSmoother;
        }
    }

    private Vector3 GetSmoothPosition()
    {
        return m_lookSmoother.GetPosition();
    }

    public void SetPlanarAngle(float p_planarAngle)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call("SetPlanarDirectionRPC", this, RPCMode.AllBuffered, new object[] { p_planarAngle });
        }
    }

    [CriticalRPC]
    protected void SetPlanarDirectionRPC(float p_planarAngle)
    {
        m_newPlanarAngle = p_planarAngle;
        m_originalPlanarAngle = m_planarAngle;

        //calculando o tempo de giro
        Vector3 targetDir = Quaternion.Euler(0, p_planarAngle, 0) * Vector3.forward;

        float angle = CLinearAlgebra.PlanifiedAngle(targetDir, GetPlanarDirection());

        //graus por segundo
        m_timeToTurn = angle / m_maxAngularSpeed;
        m_turnTimer = 0;
    }

    private void PlaceCamera(Vector3 p_lookPosition, Vector3 p_cameraPosition)
    {
        if (!m_onlySimulate && CUnityUtils.IsValidVecto3(p_cameraPosition) && CUnityUtils.IsValidVecto3(p_lookPosition))
        {
            transform.position = p_cameraPosition;
            transform.LookAt(p_lookPosition);
        }
    }

    /// <summary>
    /// Index 0 is top, 1 bottom, 2 left and 3 right, the order GetOptimalCameraPosition and
    /// GetRequiredHeight read.
    /// </summary>
    private Vector3[] CalculateBestPlanes(List<CTuple<Transform, ICameraBall>> p_targets, CCameraPrecalc p_precalc)
    {
        Vector3[] planes = new Vector3[4];

        planes[0] = CalculateHighestPlane(p_targets, p_precalc.topNormal);
        planes[1] = CalculateHighestPlane(p_targets, p_precalc.bottomNormal);
        planes[2] = CalculateHighestPlane(p_targets, p_precalc.leftNormal);
        planes[3] = CalculateHighestPlane(p_targets, p_precalc.rightNormal);

        return planes;
    }

    private Vector3[] CalculateBestPlanesForThisLookPos(Vector3 p_lookPos, List<CTuple<Transform, ICameraBall>> p_targets, CCameraPrecalc p_precalc)
    {
        Vector3[] planes = new Vector3[4];

        planes[0] = CalculateHighestPlane(p_targets, p_precalc.topNormal);
        planes[1] = CalculateHighestPlane(p_targets, p_precalc.bottomNormal);
        planes[2] = CalculateHighestPlane(p_targets, p_precalc.leftNormal);
        planes[3] = CalculateHighestPlane(p_targets, p_precalc.rightNormal);

        return planes;
    }

    /// <summary>
    /// Offsets each ball center by m_targetRadius against the normal and keeps the point lowest
    /// along the normal, so every target sphere lies on the normal's side of the returned plane. An
    /// empty list yields Vector3.zero.
    /// </summary>
    private Vector3 CalculateHighestPlane(List<CTuple<Transform, ICameraBall>> p_targets, Vector3 p_planeNormal)
    {
        Vector3 highestPlane = Vector3.zero;
        Vector3 currentPlane;
        bool first = true;

        foreach (CTuple<Transform, ICameraBall> tpl in p_targets)
        {
            currentPlane = tpl.Second.GetCenter() - m_targetRadius * p_planeNormal;

            if (first)
            {
                highestPlane = currentPlane;
                first = false;
            }
            else
            {
                if (Vector3.Dot(highestPlane - currentPlane, p_planeNormal) > 0)
                {
                    highestPlane = currentPlane;
                }
            }
        }

        return highestPlane;
    }

    private void UpdateCameraBalls(List<CTuple<Transform, ICameraBall>> p_targets)
    {
        for (int i = p_targets.Count - 1; i >= 0; i--)
        {
            p_targets[i].Second.CalculateCenter();
        }
    }

    /// <summary>
    /// Midpoint of the axis-aligned box around all ball centers: centers (0,0,0) and (4,2,6) give
    /// (2,1,3).
    /// </summary>
    private Vector3 CalculateBoundsCenter(List<CTuple<Transform, ICameraBall>> p_targets)
    {
        if (p_targets == null || p_targets.Count == 0)
        {
            return Vector3.zero;
        }

        Vector3 cur;
        Vector3 lo = Vector3.one * float.PositiveInfinity;
        Vector3 hi = Vector3.one * float.NegativeInfinity;

        for (int i = p_targets.Count - 1; i >= 0; i--)
        {
            cur = p_targets[i].Second.GetCenter();

            lo = Vector3.Min(lo, cur);
            hi = Vector3.Max(hi, cur);
        }

        return (lo + hi) / 2;
    }

    public Vector3 GetLookPosition()
    {
        return m_lookPosition;
    }

    public Vector3 GetCameraPosition()
    {
        return m_cameraPosition;
    }

    /// <summary>
    /// Only the strongest active shake counts; shakes do not add up. Iterating backward keeps
    /// indices valid while expired entries are removed.
    /// </summary>
    private Vector3 GetCameraShake()
    {
        int i;
        CShakeInfo info;

        float maxAmplitude = 0;

        for (i = m_shakeList.Count - 1; i >= 0; i--)
        {
            info = m_shakeList[i];

            if (!UpdateShakeInfo(info))
            {
                m_shakeList.RemoveAt(i);
                continue;
            }

            // Example: LinearDown with amplitude 2, 0.5 s into 2 s, gives 0.75 × 2 = 1.5.
            maxAmplitude = Mathf.Max(maxAmplitude, GetShakeProportion(info) * info.m_amplitude);
        }

        if (maxAmplitude == 0)
        {
            return Vector3.zero;
        }
        else
        {
            // A fresh random offset each frame, within ±maxAmplitude along the camera's own up and
            // right axes.
            float x = Random.Range(-maxAmplitude, maxAmplitude);
            float y = Random.Range(-maxAmplitude, maxAmplitude);

            //por causa da questão de orientação da camera, o "Up" de fato não é o "Up" do mundo
            return x * m_camera.transform.up.normalized + y * m_camera.transform.right.normalized;
        }
    }

    /// <summary>
    /// Advances the shake's clock and reports whether it is still running; a shake with zero total
    /// time is removed on its first update.
    /// </summary>
    private bool UpdateShakeInfo(CShakeInfo p_info)
    {
        p_info.m_elapsedTime += Time.deltaTime;
        return p_info.m_elapsedTime < p_info.m_totalTime;
    }
    
    private float GetShakeProportion(CShakeInfo p_info)
    {
        switch (p_info.m_attenuation)
        {
            case EAttenuationType.None:
                return 1;
            case EAttenuationType.LinearUp:
                return p_info.m_elapsedTime / p_info.m_totalTime;
            case EAttenuationType.LinearDown:
                return 1 - (p_info.m_elapsedTime / p_info.m_totalTime);
            case EAttenuationType.QuadraticUp:
                
                float prop = (p_info.m_elapsedTime / p_info.m_totalTime);

                return prop * prop;
            case EAttenuationType.QuadraticDown:
                
                prop = 1 - (p_info.m_elapsedTime / p_info.m_totalTime);

                return prop * prop;
        }

        // Attenuation values not listed above contribute nothing.
        return 0;
    }

    /// <summary>
    /// The returned instance is the one kept in the list, so the caller can read or change it while
    /// it runs.
    /// </summary>
    public CShakeInfo BeginCameraShake(float p_time, EAttenuationType p_att, float p_amplitude)
    {
        CShakeInfo info = new CShakeInfo(p_time, p_amplitude, p_att);

        m_shakeList.Add(info);
        
        return info;
    }

    public bool IsOnScreen(Vector3 pos)
    {
        Vector3 p2 = gameObject.camera.WorldToScreenPoint(pos);
        return _IsOnScreen(p2);
    }

    /// <summary>
    /// Tests only the bounds' min, center and max points, so a collider visible only by another
    /// corner reports false.
    /// </summary>
    public bool IsOnScreen(Collider col)
    {
        Camera cam = gameObject.camera;
        Bounds bounds = col.bounds;

        return _IsOnScreen(cam.WorldToScreenPoint(bounds.min))
                || _IsOnScreen(cam.WorldToScreenPoint(bounds.center))
                || _IsOnScreen(cam.WorldToScreenPoint(bounds.max));
    }

    /// <summary>
    /// A positive offset widens the accepted area by that many pixels on every side; a negative one
    /// narrows it.
    /// </summary>
    public bool IsOnScreen(Vector3 pos, float offset)
    {
        Vector3 screenPos = gameObject.camera.WorldToScreenPoint(pos);

        if (screenPos.z < 0)
            return false;

        if (screenPos.x + offset < 0 || Screen.width + offset < screenPos.x)
            return false;

        if (screenPos.y + offset < 0 || Screen.height + offset < screenPos.y)
            return false;

        return true;
    }

    /// <summary>
    /// WorldToScreenPoint gives a negative z for points behind the camera, and those are rejected.
    /// </summary>
    private bool _IsOnScreen(Vector3 screenPos)
    {
        if (screenPos.z < 0)
            return false;

        if (screenPos.x < 0 || Screen.width < screenPos.x)
            return false;

        if (screenPos.y < 0 || Screen.height < screenPos.y)
            return false;

        return true;
    }

    /// <summary>
    /// Retorna a direçao "para frente" da câmera em relação ao plano. No caso, a direção desconsiderando a altura...
    /// </summary>
    /// <returns>Vetor representando a direção.</returns>
    public Vector3 GetPlanarDirection()
    {
        return (Quaternion.Euler(0, m_planarAngle, 0)) * Vector3.forward;
    }

    /// <summary>
    /// Draws two wire ellipses per ball in perpendicular planes, sized by the ball's own radius and
    /// not by m_targetRadius.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (!m_showGizmos)
        {
            return;
        }

        if (m_targets == null)
        {
            return;
        }
        
        foreach (CTuple<Transform, ICameraBall> tpl in m_targets)
        {
            ICameraBall ball = tpl == null ? null : tpl.Second;

            if (ball == null)
            {
                continue;
            }

            Vector3 baseRadius = Vector3.one * ball.GetRadius();

            CGizmos.DrawWireEllipse(ball.GetCenter(), baseRadius, Vector3.right);
            CGizmos.DrawWireEllipse(ball.GetCenter(), baseRadius, Vector3.forward);
        }
    }

    /// <summary>
    /// Clears the buffered RPCs for this view, including those sent above with RPCMode.AllBuffered.
    /// </summary>
    private void OnDestroy()
    {
        CNetwork.ClearRPCBuffer(networkView.viewID);
    }
}

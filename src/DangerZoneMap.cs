/*
 * Keeps one process-wide set of circular danger zones and answers how dangerous a point is. Each
 * added zone gets a fresh id, which the caller keeps in order to remove it later. GetDanger sums
 * the danger of every zone containing the point and blends their centers. A zone's center is read
 * from its IReturnVector3 on each query, so the zone can follow a moving source.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Singleton que contiene la lista de zonas consideradas peligrosas
/// </summary>
public class CDangerZoneMap {

    public class CDangerZoneId {
        /// <summary>
        /// This counter is shared by all ids, so ids grow in creation order for the life of the
        /// process.
        /// </summary>
        private static int s_idCounter = 0;
        private int m_id;
        public int Id { get { return m_id; } set { m_id = value; } }

        public CDangerZoneId() {
            m_id = s_idCounter++;
        }
    }

    public class CDangerZoneIdComparer : IComparer<CDangerZoneId> {
        public int Compare(CDangerZoneId x, CDangerZoneId y) {
            return x.Id.CompareTo(y.Id);
        }
    }

    static CDangerZoneMap s_instance;

    /// <summary>
    /// Keys are sorted by numeric id, so GetDanger visits zones in the order they were added.
    /// </summary>
    SortedDictionary<CDangerZoneId, CDangerZone> m_dangerZones = new SortedDictionary<CDangerZoneId, CDangerZone>(new CDangerZoneIdComparer());

    private CDangerZoneMap() {

    }

    /// <summary>
    /// Devuelve el peligro de un punto.
    /// </summary>
    /// <param name="point">Punto desde el que se quiere evaluar el peligro.</param>
    /// <returns>Dato estructurado con info agregada sobre todas las zonas.</returns>
    public CDangerResult GetDanger(Vector3 point) {
        CDangerResult result = new CDangerResult();

        foreach(var zone in m_dangerZones) {
            if (zone.Value.IsInside(point)) {
                result.AddZone(zone.Value);
            }
        }

        return result;
    }

    /// <summary>
    /// Devuelve la unica instancia del singleton
    /// </summary>
    public static CDangerZoneMap GetInstance() {
        // Created on first request.
        if (s_instance == null) {
            s_instance = new CDangerZoneMap();
        }

        return s_instance;
    }

    public CDangerZoneId AddDangerZone(CDangerZone zone) {
        CDangerZoneId id = new CDangerZoneId();
        m_dangerZones.Add(id, zone);
        return id;
    }

    public void RemoveDangerZone(CDangerZoneId id) {
        m_dangerZones.Remove(id);
    }
}

public class CDangerResult {
    float m_danger = 0;
    Vector3 m_dangerCenter = Vector3.zero;

    public CDangerResult() {

    }

    public void AddZone(CDangerZone zone) {
        m_danger += zone.Danger;
        if (m_dangerCenter == Vector3.zero) {
            m_dangerCenter = zone.Center;
        }
        else {
            // Each new center is averaged with the running one, so later zones weigh more. For
            // centers A, B and C the result is ((A + B) / 2 + C) / 2, which gives C half the
            // weight.
            m_dangerCenter = (m_dangerCenter + zone.Center) / 2;
        }
    }

    public float Danger {
        get { return m_danger; }
    }

    public Vector3 DangerCenter {
        get { return m_dangerCenter; }
    }
}

public class CDangerZone {
    IReturnVector3 m_centerReturn;
    float m_radius;
    float m_danger;
    
    public CDangerZone(IReturnVector3 centerReturn, float p_radius, float p_danger) {
        m_centerReturn = centerReturn;
        m_radius = p_radius;
        m_danger = p_danger;
    }

    public Vector3 Center { get { return m_centerReturn.GetVector3();  } }
    public float Radius { get { return m_radius; } }
    public float Danger { get { return m_danger; } }

    public bool IsInside(Vector3 point) {
        // The comparison is strict, so a point exactly at the radius counts as outside.
        return Vector3.Distance(Center, point) < Radius;
    }
}

public class CBasicReturnVector3 : IReturnVector3 {
    Vector3 m_vector3;

    public CBasicReturnVector3(Vector3 vec) {
        m_vector3 = vec;
    }

    public Vector3 GetVector3() {
        return m_vector3;
    }
}

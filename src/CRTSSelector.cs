/*
 * Picks screen-space selections of game objects for the RTS tester. A provider delegate supplies
 * candidate objects, and each candidate's collider bounds are projected into a top-left-origin
 * screen rectangle. Candidates are kept either by overlap with a query rectangle or by exact actor
 * type. GetNearestSelection builds on the overlap query to pick the candidate closest to the
 * query's center. CRTSTester also uses the static projection helpers to refresh stored rectangles
 * every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class CRTSSelector  {

    /// <summary>
    /// The provider is called anew on every query; while it is null, every GetSelection returns an
    /// empty list.
    /// </summary>
    SelectionCandidadtesProvider m_provider;

    public CRTSSelector()
    {
        
    }

    public void SetSelectionCandidatesProvider(SelectionCandidadtesProvider p)
    {
        m_provider = p;
    }

    /// <summary>
    /// Keeps every candidate whose collider's object has a CActor of exactly actorType, so
    /// subclasses do not match. The rectangle r is not consulted, so position on screen plays no
    /// part.
    /// </summary>
    public List<CRtsSelection> GetSelection(Rect r, System.Type actorType)
    {
        List<CRtsSelection> selected = new List<CRtsSelection>();

        if(m_provider != null)
        {
            List<GameObject> candidates = m_provider();

            foreach(GameObject g in candidates)
            {
                // Candidates without a collider are skipped, since both the screen rectangle and
                // the stored selection come from it.
                if(g.collider != null)
                {
                    Rect r2 = BoundsToScreenRect(g.collider.bounds);
   
                    CActor act = g.collider.GetComponent<CActor>();

                    if( act != null && act.GetType() == actorType)
                    {
                        selected.Add(new CRtsSelection(r2, g.collider));
                    }
                }
            }
        }
        return selected;
    }

    public List<CRtsSelection> GetSelection(Rect r)
    {
        List<CRtsSelection> selected = new List<CRtsSelection>();

        if (m_provider != null)
        {
            List<GameObject> candidates = m_provider();

            foreach (GameObject g in candidates)
            {
                if (g.collider != null)
                {
                    Rect r2 = BoundsToScreenRect(g.collider.bounds);

                    // A hit needs either center to lie inside the other rectangle. A zero-size r
                    // at the cursor therefore picks objects whose screen rectangle covers the
                    // cursor, while a drag box picks objects whose centers fall inside it.
                    if (r.Contains(r2.center) || r2.Contains(r.center))
                    {
                        selected.Add(new CRtsSelection(r2, g.collider));
    
                    }
                }
            }
        }
        return selected;
    }

    /// <summary>
    /// A linear scan over the overlap query, comparing distances between rectangle centers; ties
    /// keep the earlier entry, and an empty result gives null.
    /// </summary>
    public CRtsSelection GetNearestSelection(Rect r)
    {
        List<CRtsSelection> selected = GetSelection(r);

        if (selected.Count == 0)
            return null;

        float d = Vector2.Distance(r.center, selected[0].m_rect.center);
        int smallestIndex = 0;

        for (int i = 1; i < selected.Count; i++)
        {
            float d2 = Vector2.Distance(r.center, selected[i].m_rect.center);
            if (d2 < d)
            {
                smallestIndex = i;
                d = d2;
            }
        }

        return selected[smallestIndex];
    }

    /// <summary>
    /// Projects with Camera.main, so a main camera must exist.
    /// </summary>
    public static Rect BoundsToScreenRect(Bounds b)
    {
        return BoundsToScreenRect(b, Camera.main);
    }

    public static Rect BoundsToScreenRect(Bounds b, Camera cam)
    {

        // Builds the eight corners of the box: four share max.z and four share min.z, each reached
        // by stepping along size from max or from min.
        Vector3 v3Center = b.max;
        Vector3 v3Front = v3Center - new Vector3(b.size.x, 0, 0);
        Vector3 v3Top = v3Front - new Vector3(0, b.size.y, 0);
        Vector3 v3Back = v3Top + new Vector3(b.size.x, 0, 0);

        Vector3 v3Center2 = b.min;
        Vector3 v3Front2 = v3Center2 + new Vector3(b.size.x, 0, 0);
        Vector3 v3Top2 = v3Center2 + new Vector3(0, b.size.y, 0);
        Vector3 v3Back2 = v3Front2 + new Vector3(0, b.size.y, 0);
        v3Center = cam.WorldToScreenPoint(v3Center);
        v3Front = cam.WorldToScreenPoint(v3Front);
        v3Top = cam.WorldToScreenPoint(v3Top);
        v3Back = cam.WorldToScreenPoint(v3Back);
        v3Center2 = cam.WorldToScreenPoint(v3Center2);
        v3Front2 = cam.WorldToScreenPoint(v3Front2);
        v3Top2 = cam.WorldToScreenPoint(v3Top2);
        v3Back2 = cam.WorldToScreenPoint(v3Back2);

        Vector3[] oldv = new Vector3[8];

        oldv[0] = v3Center;
        oldv[1] = v3Front;
        oldv[2] = v3Top;
        oldv[3] = v3Back;
        oldv[4] = v3Center2;
        oldv[5] = v3Front2;
        oldv[6] = v3Top2;
        oldv[7] = v3Back2;

        // Takes the screen extent of the projected corners; the depth component is ignored.
        float xMax = oldv[0].x, yMax = oldv[0].y;
        float xMin = oldv[0].x, yMin = oldv[0].y;

        for(int i = 1; i < oldv.Length; i++)
        {
            Vector3 p = oldv[i];
            if (p.x < xMin)
                xMin = p.x;
            if (p.y < yMin)
                yMin = p.y;
            if (p.x > xMax)
                xMax = p.x;
            if (p.y > yMax)
                yMax = p.y;
        }

        // WorldToScreenPoint puts the origin at the bottom-left, while GUI rects use the top-left,
        // so y is flipped: with a height of 1080 and y from 100 to 300, the rect spans 780 to 980.
        Rect r = Rect.MinMaxRect(xMin, Screen.height - yMax, xMax, Screen.height - yMin);

        return r;
    }
}

/*
 * Keeps the server's list of level brushes, activates brushes that contain alive players and
 * supplies random spawn points from the adjacent and back sets installed by SetSpawnBrushs.
 * Brushes are read from under m_levelBrushesObject, either at Start or through SetBrushObject.
 * Children with '$' in their name get ActivateForPlacement after a short delay. GetBrushs supplies
 * the brush set that CDMBrain paces and marks. On clients, Start and Update return at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMBrushGraph : CDMModule {

    public GameObject m_levelBrushesObject;
    CLevelBrush m_actualBrush;
    List<CLevelBrush> m_actualAdjacentBrushes = new List<CLevelBrush>();
    List<CLevelBrush> m_actualBackBrushes = new List<CLevelBrush>();
    private List<CLevelBrush> m_levelBrushes = new List<CLevelBrush>();


    void Start() {
        if (!CNetwork.IsServer())
        {
            return;
        }
        if (m_levelBrushesObject && m_levelBrushesObject.transform.GetChildCount()>0)
        {
            m_levelBrushes.Clear();
            m_levelBrushes.AddRange(m_levelBrushesObject.GetComponentsInChildren<CLevelBrush>());

            // Only direct children are checked for '$', while the brush list above also takes
            // deeper descendants.
            CallAsync(0.05f, () =>
            {
                for (int i = 0; i < m_levelBrushesObject.transform.GetChildCount(); i++)
                {
                    if (m_levelBrushesObject.transform.GetChild(i).name.LastIndexOf('$') != -1)
                    {
                        m_levelBrushesObject.transform.GetChild(i).GetComponent<CLevelBrush>().ActivateForPlacement();
                    }
                }
            });
        }
        else
        {
            Debug.LogWarning("NO LEVEL BRUSH OBJECT ON DM");
        }
    }

    void Update()
    {
        if (!CNetwork.IsServer())
        {
            return;
        }
        if (m_levelBrushes.Count > 0)
        {
            Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            players = CGameplayUtilities.GetAliveActors(players);
            // Every brush that holds at least one alive player gets Activate each frame; if
            // several do, m_actualBrush ends as the last of them in list order.
            for (int i = 0; i < m_levelBrushes.Count; i++)
            {
                int n = 0;
                for (int j = 0; j < players.Length; j++)
                {
                    // Containment is tested against the collider's axis-aligned world bounds, not
                    // its exact shape.
                    if (m_levelBrushes[i].collider.bounds.Contains(players[j].transform.position))
                    {
                        n++;
                    }
                }
                if (n > 0)
                {
                    m_actualBrush = m_levelBrushes[i];
                    m_actualBrush.Activate();
                }
            }
        }
    }

    #region PUBLIC METHODS
    /// <summary>
    /// Picks a random adjacent brush, then a random CIdleBrush under it, then a random point
    /// projected on the floor. Vector3.zero marks failure: it is returned when there are no
    /// adjacent brushes, and otherwise drawing is retried up to 8 times. Each chosen brush needs at
    /// least one CIdleBrush, or the indexing throws.
    /// </summary>
    public Vector3 GetPositionToSpawn()
    {
        Vector3 p = Vector3.zero;
        if (m_actualAdjacentBrushes.Count == 0)
        {
            return p;
        } int n = 0;

        do
        {
            int ad_n = Random.Range(0, m_actualAdjacentBrushes.Count);
            CIdleBrush[] idl = m_actualAdjacentBrushes[ad_n].GetComponentsInChildren<CIdleBrush>();
            ad_n = Random.Range(0, idl.Length);
            p = CUnityUtils.GetRandomPositionInObject(idl[ad_n].transform);
            p = CUnityUtils.ProjectOnFloor(p);
            n++;
            if (n > 7)
            {
                break;
            }
        } while (p == Vector3.zero);
        return p;
    }

    /// <summary>
    /// Uses the same retry scheme over the back brushes, but does not project the point on the
    /// floor.
    /// </summary>
    public Vector3 GetBackPositionToSpawn()
    {
        Vector3 p = Vector3.zero;
        if (m_actualBackBrushes.Count == 0)
        {
            return p;
        } int n = 0;

        do
        {
            int ad_n = Random.Range(0, m_actualBackBrushes.Count);
            CIdleBrush[] idl = m_actualBackBrushes[ad_n].GetComponentsInChildren<CIdleBrush>();
            ad_n = Random.Range(0, idl.Length);
            p = CUnityUtils.GetRandomPositionInObject(idl[ad_n].transform);
            n++;
            if (n > 7)
            {
                break;
            }
        } while (p == Vector3.zero);
        return p;
    }

    public void SetSpawnBrushs(CLevelBrush[] adjBrushes, CLevelBrush[] backBrushes)
    {
        m_actualAdjacentBrushes.Clear();
        m_actualAdjacentBrushes.AddRange(adjBrushes);
        m_actualBackBrushes.Clear();
        m_actualBackBrushes.AddRange(backBrushes);
    }

    /// <summary>
    /// Appends to the adjacent set only and keeps duplicates, which raises a repeated brush's
    /// chance in GetPositionToSpawn.
    /// </summary>
    public void AddSpawnBrushs(CLevelBrush[] brushs)
    {
        m_actualAdjacentBrushes.AddRange(brushs);
    }

    /// <summary>
    /// Returns a new array, so callers cannot change the list, though they share the brush objects.
    /// </summary>
    public CLevelBrush[] GetBrushs()
    {
        return m_levelBrushes.ToArray();
    }

    /// <summary>
    /// Returns the live list, so changes made by the caller affect later back spawns.
    /// </summary>
    public List<CLevelBrush> GetActualBackBrushes()
    {
        return m_actualBackBrushes;
    }

    /// <summary>
    /// Each '$' brush is activated 0.2 s later through a closure that captures its own lb. A null
    /// or childless object leaves the previous brush list in place.
    /// </summary>
    public void SetBrushObject(GameObject go)
    {
        m_levelBrushesObject = go;
        if (m_levelBrushesObject && m_levelBrushesObject.transform.GetChildCount() > 0)
        {
            m_levelBrushes.Clear();
            for (int i = 0; i < m_levelBrushesObject.transform.GetChildCount(); i++)
            {
                if (m_levelBrushesObject.transform.GetChild(i).name.LastIndexOf('$') != -1)
                {

                    Transform t = m_levelBrushesObject.transform.GetChild(i);
                    CLevelBrush lb = t.GetComponent<CLevelBrush>();
                    CallAsync(0.2f, () =>
                    {
                        lb.ActivateForPlacement();
                    });
                }
            }
            m_levelBrushes.AddRange(m_levelBrushesObject.GetComponentsInChildren<CLevelBrush>());
        }
    }
    #endregion
    

    

}

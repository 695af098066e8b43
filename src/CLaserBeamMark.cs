/*
 * Builds a burn-mark ribbon mesh on the floor under a moving object while enabled. Each Update
 * projects the object's position onto the floor, appends a cross-strip vertex pair for every
 * m_clickDistance travelled and otherwise moves the last pair to the current point, so earlier
 * pairs stay where they were last placed. SubFeedPoint edits the shared vertex, normal, UV and
 * triangle lists, and SubUpdateMesh copies them into a holder instantiated from m_meshHolder in
 * OnEnable. OnDisable or ForceFinish brings the strip up to date, optionally adds an end cap,
 * clears the lists and releases the holder, leaving it in the scene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CLaserBeamMark : MonoBehaviour {

   /// <summary>
   /// Height of the live strip above the floor; OnDisable lowers the holder by m_bias - m_finalBias
   /// (0.01 with defaults), so the finished mark rests at m_finalBias.
   /// </summary>
   public float m_bias = 0.05f;
   public float m_finalBias = 0.04f;
   public float m_clickDistance = 1f;
   /// <summary>
   /// Half-width: each side vertex sits m_width from the centre point, so the strip is 2 × m_width
   /// across.
   /// </summary>
   public float m_width = 3f;
   public float m_uvDistanceMultiplier = 1;
   public GameObject m_meshHolder;
   public bool m_playOnAwake;
   /// <summary>
   /// Added to the time since enable stored in uv2.y, so uv2 starts at m_burnTime and grows with
   /// each newer vertex.
   /// </summary>
   public float m_burnTime = 2;

   // Last cap (parametizable)
   public float m_capSize = 0.5f;
   public bool m_drawCaps = true;

   /// <summary>
   /// Per-enable copy of m_meshHolder that receives the mesh; it is null between OnDisable and the
   /// next OnEnable, which SubUpdateMesh and OnDisable check.
   /// </summary>
   GameObject m_actualMeshHolder;

   /// <summary>
   /// Parallel lists in which index i of the vertex, normal, uv and uv2 lists describes one vertex.
   /// Vertices come in left/right pairs, and the triangle list indexes into them.
   /// </summary>
   List<Vector3> m_vertexList = new List<Vector3>();
   List<Vector3> m_normalList = new List<Vector3>();
   List<Vector2> m_uv = new List<Vector2>();
   List<Vector2> m_uv2 = new List<Vector2>();
   List<int> m_triangleList = new List<int>();

   /// <summary>
   /// Floor point and path distance of the most recent click step; UV distance along the strip is
   /// measured from these.
   /// </summary>
   Vector3 m_lastClickPoint;
   float m_burnStartTime;
   float m_lastClickDistance;
   ParticleSystem m_particleSystem;

   bool m_first = true;

   /// <summary>
   /// Deactivates the object unless m_playOnAwake is set, leaving the mark idle until something
   /// activates it.
   /// </summary>
   void Awake()
   {
      m_particleSystem = this.GetComponentInChildren<ParticleSystem>();
      if (!m_playOnAwake)
      {
         gameObject.active = false;
      }
   }

	/// <summary>
	/// Starts a new mark: the next Update feeds the first point, burn time restarts and particles
	/// clear. A new holder is placed at the origin with identity rotation and scale so the
	/// world-space list positions map directly, and any mesh copied from the template is cleared.
	/// </summary>
	void OnEnable () 
   {
      m_first = true;
      m_burnStartTime = Time.time;
      if(m_particleSystem != null )m_particleSystem.Clear();
      m_actualMeshHolder = (GameObject)Instantiate(m_meshHolder);
      m_actualMeshHolder.active = true;
      m_actualMeshHolder.transform.position = Vector3.zero;
      m_actualMeshHolder.transform.rotation = Quaternion.identity;
      m_actualMeshHolder.transform.localScale = Vector3.one;
      m_actualMeshHolder.GetComponent<MeshFilter>().mesh = null;
    }

   /// <summary>
   /// Finalizes the mark now and stops further Updates by disabling this component.
   /// </summary>
   public void ForceFinish()
   {
      OnDisable();
      this.enabled = false;
   }

	void OnDisable ()
   {
      // Runs only once per enable: ForceFinish calls OnDisable and then disabling calls it again,
      // and the holder is already cleared by then.
      if(!m_actualMeshHolder) return;

      Vector3 pos = m_actualMeshHolder.transform.position;
      pos.y -= m_bias - m_finalBias;
      m_actualMeshHolder.transform.position = pos;

      // One last Update brings the last pair to the current position before the cap is attached to
      // it.
      Update(); 

      if(m_drawCaps)
         SubCreateFinalCap(GetPoint(), transform.forward);

      // Clearing the lists and dropping the holder leaves the finished mesh untouched and lets the
      // next enable start an empty strip.
      m_vertexList.Clear();
      m_normalList.Clear();
      m_uv.Clear();
      m_uv2.Clear();
      m_triangleList.Clear();
      m_actualMeshHolder = null;
    }

	void Update () 
   {
      // Se procesan los clicks en el loop principal
      float distance = 0;

      if(m_first)
      {
         // Primera iteracion del update, feedeamos el punto inicial y seteamos el flag
         m_lastClickDistance = 0;
         m_lastClickPoint = GetPoint();
         SubFeedPoint(m_lastClickPoint, transform.forward, 0, true);
         m_first = false;
      }
      else
      {
         Vector3 point = GetPoint();

         // A point exactly at the origin is taken as no usable point, and the frame is skipped.
         if(point == Vector3.zero) return;
       
         // Steps from the last click point toward the new point in m_clickDistance steps,
         // appending a pair at each step, then moves the last pair onto the new point. E.g. click
         // distance 1 and a new point 2.5 away: two pairs are appended, the first stays one unit
         // along, the second is moved to the point with UV distance m_lastClickDistance + 0.5, and
         // m_lastClickPoint ends two units along.
         while(true)
         {
            // Se guardan las distancias y todo lo necesario
            distance = (point - m_lastClickPoint).magnitude;
            if(distance > m_clickDistance)
            {
               // Si la distancia con el nuevo punto es superior a click distance
               // Feedeamos los vertices faltantes y seguimos
               Vector3 direction = (point - m_lastClickPoint) / distance;
               m_lastClickPoint = m_lastClickPoint + direction*m_clickDistance;
               m_lastClickDistance += m_clickDistance;
               SubFeedPoint(m_lastClickPoint, transform.forward, m_lastClickDistance, true);
            }
            else
            {
               SubFeedPoint(point, transform.forward, m_lastClickDistance + distance, false);
               break;
            }
         }

      }
	}

   Vector3 GetPoint()
   {
      return CUnityUtils.ProjectOnFloor(transform.position);
   }

   /// <summary>
   /// Closes the strip: duplicates the last pair into new entries with cap UVs and adds a pair
   /// m_capSize ahead, joined to the copies by two triangles. It needs at least two vertices
   /// already in the lists.
   /// </summary>
   void SubCreateFinalCap(Vector3 p_point, Vector3 p_forward)
   {
      p_forward.y = 0;
      p_forward.Normalize();

      // Rotating the flattened forward 90° about up gives the sideways axis for the strip's left
      // and right edges.
      Vector3 xVector = Quaternion.AngleAxis(90, Vector3.up) * p_forward;
      p_point += m_bias * Vector3.up;
      Vector2 uv4 = new Vector2(0, Time.time - m_burnStartTime + m_burnTime );

      Vector3 endPoint = p_point + p_forward*m_capSize;

      // Primero ajustar el punto que existe
      int vertexCount = m_vertexList.Count;

      m_vertexList.Add(m_vertexList[vertexCount-2]);
      m_vertexList.Add(m_vertexList[vertexCount-1]);

      // Mirrors the start seam: the body's last pair moves 0.03 forward and 0.01 down, so the body
      // end tucks under the cap, whose copies keep the original position.
      m_vertexList[vertexCount-1] += p_forward * 0.03f - Vector3.up*0.01f;
      m_vertexList[vertexCount-2] += p_forward * 0.03f - Vector3.up*0.01f;


      m_normalList.Add(Vector3.up);
      m_normalList.Add(Vector3.up);

      // With caps on, the body uses u from 0 to 0.5 and the caps use the 0.5 to 1 half of the
      // texture.
      m_uv.Add(new Vector2(1, 0));
      m_uv.Add(new Vector2(0.5f, 0));

      m_uv2.Add(uv4);
      m_uv2.Add(uv4);

      m_vertexList.Add(endPoint - m_width * xVector);
      m_vertexList.Add(endPoint + m_width * xVector);
      m_normalList.Add(Vector3.up);
      m_normalList.Add(Vector3.up);
      m_uv.Add(new Vector2(1, 0.5f));
      m_uv.Add(new Vector2(0.5f, 0.5f));
      m_uv2.Add(uv4);
      m_uv2.Add(uv4);

      // With vertexCount now the last index, count-3 and count-2 are the copied pair and count-1
      // and count are the tip pair.
      vertexCount = m_vertexList.Count-1;
      m_triangleList.Add(vertexCount-3);
      m_triangleList.Add(vertexCount);
      m_triangleList.Add(vertexCount-2);

      m_triangleList.Add(vertexCount-3);
      m_triangleList.Add(vertexCount-1);
      m_triangleList.Add(vertexCount);

      // Only the cap call asks for mesh optimization, so a mark without caps is never optimized.
      SubUpdateMesh(true);

   }

   /// <summary>
   /// Adds or updates one cross-strip pair at p_point, raised by m_bias. When p_final is true it
   /// appends a pair and a quad to the previous pair; when false it overwrites the last pair's
   /// positions and UVs. On the very first call it first lays down the start of the strip.
   /// </summary>
   void SubFeedPoint(Vector3 p_point, Vector3 p_forward, float p_uvDistance, bool p_final)
   {
      int count;

      Vector2 uv4 = new Vector2(0, Time.time - m_burnStartTime + m_burnTime );

      // v follows path distance, so the texture repeats along the strip at a rate set by
      // m_uvDistanceMultiplier.
      p_uvDistance *= m_uvDistanceMultiplier;
      p_forward.y = 0;
      p_forward.Normalize();
      Vector3 xVector = Quaternion.AngleAxis(90, Vector3.up) * p_forward;
      p_point += m_bias * Vector3.up;

      // If we don't have nodes yet, feed the first two space
      if(m_vertexList.Count == 0 )
      {
         // With caps: a four-vertex start cap with two triangles, then a seam pair 0.03 behind and
         // 0.01 below the point with no triangles yet; the final pair appended below joins it.
         if (m_drawCaps)
         {
            Vector3 startPoint = p_point - p_forward*m_capSize;
            m_vertexList.Add(startPoint - m_width * xVector);
            m_vertexList.Add(startPoint + m_width * xVector);
            m_normalList.Add(Vector3.up);
            m_normalList.Add(Vector3.up);
            m_uv.Add(new Vector2(0.5f, 0.5f));
            m_uv.Add(new Vector2(1, 0.5f));
            m_uv2.Add(uv4);
            m_uv2.Add(uv4);

            m_vertexList.Add(p_point - m_width * xVector);
            m_vertexList.Add(p_point + m_width * xVector);
            m_normalList.Add(Vector3.up);
            m_normalList.Add(Vector3.up);
            m_uv.Add(new Vector2(0.5f, 0));
            m_uv.Add(new Vector2(1, 0));
            m_uv2.Add(uv4);
            m_uv2.Add(uv4);

            m_triangleList.Add(0);
            m_triangleList.Add(3);
            m_triangleList.Add(1);
            m_triangleList.Add(0);
            m_triangleList.Add(2);
            m_triangleList.Add(3);

            m_vertexList.Add(p_point - m_width * xVector - p_forward * 0.03f - Vector3.up * 0.01f);
            m_vertexList.Add(p_point + m_width * xVector - p_forward * 0.03f - Vector3.up * 0.01f);
            m_normalList.Add(Vector3.up);
            m_normalList.Add(Vector3.up);
            m_uv.Add(new Vector2(0, p_uvDistance));
            m_uv.Add(new Vector2(0.5f, p_uvDistance));
            m_uv2.Add(uv4);
            m_uv2.Add(uv4);
         }
         else
         {
            // Without caps, two identical pairs and one quad are laid down, and p_final is forced
            // false so the second pair becomes the moving end.
            p_final = false;

            m_vertexList.Add(p_point - m_width * xVector);
            m_vertexList.Add(p_point + m_width * xVector);
            m_normalList.Add(Vector3.up);
            m_normalList.Add(Vector3.up);
            m_uv.Add(new Vector2(0, 0));
            m_uv.Add(new Vector2(1, 0));
            m_uv2.Add(uv4);
            m_uv2.Add(uv4);

            m_vertexList.Add(p_point - m_width * xVector);
            m_vertexList.Add(p_point + m_width * xVector);
            m_normalList.Add(Vector3.up);
            m_normalList.Add(Vector3.up);
            m_uv.Add(new Vector2(0, 0));
            m_uv.Add(new Vector2(1, 0));
            m_uv2.Add(uv4);
            m_uv2.Add(uv4);

            m_triangleList.Add(0);
            m_triangleList.Add(3);
            m_triangleList.Add(1);
            m_triangleList.Add(0);
            m_triangleList.Add(2);
            m_triangleList.Add(3);
         }
      }

      if(p_final)
      {
         m_vertexList.Add(p_point - m_width * xVector);
         m_vertexList.Add(p_point + m_width * xVector);
         m_normalList.Add(Vector3.up);
         m_normalList.Add(Vector3.up);
         m_uv.Add(new Vector2(0, p_uvDistance));
         m_uv.Add(new Vector2(m_drawCaps ? 0.5f : 1, p_uvDistance));
         m_uv2.Add(uv4);
         m_uv2.Add(uv4);

         count = m_vertexList.Count-1;
         // With count the last index, the quad joins the previous pair (count-3, count-2) to the
         // new one (count-1, count) as two triangles.
         m_triangleList.Add(count-3);
         m_triangleList.Add(count);
         m_triangleList.Add(count-2);
         m_triangleList.Add(count-3);
         m_triangleList.Add(count-1);
         m_triangleList.Add(count);
      }
      else
      {
         // Right now, treat a final point as a point that needs constant updating
         count = m_vertexList.Count - 1;
         m_uv[count - 1] = new Vector2(0, p_uvDistance);
         m_uv[count] = new Vector2(m_drawCaps ? 0.5f : 1, p_uvDistance);
         // uv2 of the moving end is refreshed to the current time, while appended pairs keep the
         // time at which they were added.
         Vector2 uv = new Vector2(0, Time.time - m_burnStartTime + m_burnTime);
         m_uv2[count - 1] = uv;
         m_uv2[count] = uv;
         m_vertexList[count - 1] = p_point - m_width * xVector;
         m_vertexList[count] = p_point + m_width * xVector;
      }

      SubUpdateMesh(false);
   }

   /// <summary>
   /// Copies all five lists into the holder's mesh on every call, so the cost grows with strip
   /// length; once the holder is released, it returns without doing anything.
   /// </summary>
   void SubUpdateMesh(bool p_optimize)
   {
      if(!m_actualMeshHolder) return;

      MeshFilter filter = m_actualMeshHolder.GetComponent<MeshFilter>();
      Mesh mesh = filter.mesh;

      mesh.Clear();
      mesh.vertices = m_vertexList.ToArray();
      mesh.normals = m_normalList.ToArray();
      mesh.triangles = m_triangleList.ToArray();
      mesh.uv = m_uv.ToArray();
      mesh.uv2 = m_uv2.ToArray();

      if(p_optimize)mesh.Optimize();

      filter.mesh = mesh;
   }
}

/*
 * Draws a ray between the two inherited targets as a two-point line plus a second renderer whose
 * texture also stretches with the ray's length, and plays optional effects at two given objects
 * while enabled. Update runs the base update and, when both targets exist, places the line, sets
 * its width from m_mainLineWidth times the x scale (tapering from zero when m_cylinderIsCone) and
 * tiles and scrolls each material's texture.
 */
using UnityEngine;
using System;

[Serializable]
public class CRayInfo2
{
   /// <summary>
   /// For the main ray this must be a LineRenderer, while the cylinder can be any renderer; the
   /// arrays need one entry per material.
   /// </summary>
   public Renderer m_renderer;
   public Vector2[] m_textureScale = new Vector2[] { new Vector2(1,1) };
   public Vector2[] m_textureSpeed = new Vector2[] { new Vector2(1,1) };
}

public class CRayOfAwesomeEffect2 : CTargetScaleInterpolate
{
   public CRayInfo2 m_mainRayInfo;
   public CRayInfo2 m_cylinderInfo;
   public float m_mainLineWidth = 1;
   public string m_rayFxStart;
   public string m_rayFxEnd;
   public GameObject m_startGO;
   public GameObject m_endGO;
   public bool m_cylinderIsCone = false;
   
   CFxOffset m_startPointPack;
   CFxOffset m_endPointPack;

   public void OnEnable()
   {
      // An effect plays only when both its name and anchor object are set; the returned handles
      // are kept so OnDisable can stop them.
      if(m_rayFxStart != string.Empty && m_startGO != null)
         m_startPointPack = CFxManager.StaticPlay(m_rayFxStart, m_startGO, EFxControl.LocalOnly);

      if(m_rayFxEnd != string.Empty && m_endGO != null)
         m_endPointPack = CFxManager.StaticPlay(m_rayFxEnd, m_endGO, EFxControl.LocalOnly);

      ((LineRenderer)m_mainRayInfo.m_renderer).SetVertexCount(0);
   }

   public void OnDisable()
   {
      if(m_startPointPack != null )
         m_startPointPack.Stop();

      if(m_endPointPack != null )
         m_endPointPack.Stop();

      // Clearing the handles keeps a later OnDisable from stopping the same effects again.
      m_startPointPack = null;
      m_endPointPack = null;
   }

   public override void Update()
   {
      base.Update();
      if (m_target1 == null || m_target2 == null)
      {
         return;
      }

      UpdateMainLine(m_mainRayInfo);
      UpdateTexCoords(m_cylinderInfo, false);
   }

   protected void UpdateMainLine(CRayInfo2 p_info)
   {
      LineRenderer renderer = p_info.m_renderer as LineRenderer;
      if (renderer == null) return;

      renderer.SetVertexCount(2);
      renderer.SetPosition(0, GetStartingPoint() );
      renderer.SetPosition(1, GetEndingPoint());

      float width = m_mainLineWidth*transform.localScale.x;
      // Lo ideal es hacer dos rayIngo2s, pero seria overkill tan solo por esto.
      if(m_cylinderIsCone)
      {
         renderer.SetWidth(0, width);
      }
      else
      {
         renderer.SetWidth(width, width);
      }

      UpdateTexCoords(p_info, true);
   }

   /// <summary>
   /// p_distanceIsX picks which texture axis scales with ray length: x for the line, along which a
   /// LineRenderer's texture runs, and y for the cylinder. E.g. scale (0.5, 1) over a 10-unit ray
   /// gives (5, 1) on the line.
   /// </summary>
   protected void UpdateTexCoords(CRayInfo2 p_info, bool p_distanceIsX)
   {
      Renderer r = p_info.m_renderer;

      float dist = Vector3.Distance(GetStartingPoint(), GetEndingPoint() );

      for (int i = 0; i < r.materials.Length; i++)
      {
         Material mat = r.materials[i];
         Vector2 scale = p_info.m_textureScale[i];
         if(p_distanceIsX)
         {
            scale.x = dist * scale.x;
         }
         else
         {
            scale.y = dist * scale.y;
         }

         mat.SetTextureScale("_MainTex", scale);
         // The offset is time times a per-axis speed, so the texture can scroll along both axes.
         mat.SetTextureOffset("_MainTex", -Time.time * p_info.m_textureSpeed[i]);
      }
   }
}

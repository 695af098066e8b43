/*
 * Draws a lightning-style ray between the two inherited targets as a straight main line plus two
 * jagged secondary lines. Each secondary line keeps an old and a new point set; every
 * m_timeBetweenSetChange seconds the new set becomes the old one and a fresh random set is built.
 * Each frame the line is drawn as a blend of the two, weighted by its interpolation curve. A point
 * set comes from a random 2D offset curve with one key per click, walked along the segment between
 * the targets and turned into sideways and upward 3D offsets.
 */
using UnityEngine;
using System;

/// <summary>
/// Settings and animation state for one ray: the radii bound the random offsets, the arrays are
/// indexed per material, and the hidden fields hold the two blended point sets and the time since
/// the last swap.
/// </summary>
[Serializable]
public class CRayInfo
{
   public float m_innerRadius;
   public float m_outerRadius = 2;
   public float m_timeBetweenSetChange = 0.2f;
   public LineRenderer m_line;
   public float[] m_textureScale = new float[] { 1 };
   public float[] m_textureSpeed = new float[] { 1 };
   public AnimationCurve m_interpolationCurve;
   [HideInInspector]
   public Vector3[] m_oldPointSet;
   [HideInInspector]
   public Vector3[] m_newPointSet;

   [HideInInspector]
   public float m_timeCounter;
}


/// <summary>
/// Pairs two AnimationCurves into one 2D curve; keys and evaluation go to x and y separately, so
/// each axis interpolates on its own.
/// </summary>
public class AnimationCurve2D
{
   public AnimationCurve x;
   public AnimationCurve y;

   public AnimationCurve2D()
   {
      x = new AnimationCurve();
      y = new AnimationCurve();
   }

   public void AddKey(float p_time, Vector2 p_point)
   {
      x.AddKey(p_time, p_point.x);
      y.AddKey(p_time, p_point.y);
   }

   public Vector2 Evaluate(float p_time)
   {
      Vector2 res;
      res.x = x.Evaluate(p_time);
      res.y = y.Evaluate(p_time);

      return res;
   }
}

public class CRayOfAwesomeEffect : CTargetScaleInterpolate
{
   //Se crea lo bestial de los rayos completando un "línea zizagueante", curva que después es transformada a variables en 3d
   //posicionado en el cielo, y pegadas a la diferencia de alturas para que aparenten estar ahí, con colliders etc

   public CRayInfo m_mainRayInfo;
   public CRayInfo m_firstRayInfo;
   public CRayInfo m_secondRayInfo;

   protected int m_numberOfClicks = 0;
   public float m_clickDistance = 2;
   public int m_pointsBetweenClicks = 5;

   public void OnEnable()
   {
      CreateStartingPointSet(m_firstRayInfo);
      CreateStartingPointSet(m_secondRayInfo);
   }

   /// <summary>
   /// The click count is recomputed every frame from the target distance but only affects the
   /// secondary lines at their next swap; e.g. targets 9 apart with click distance 2 give 4 clicks.
   /// </summary>
   public override void Update()
   {
      UpdateMainLine(m_mainRayInfo);

      //Escalar la distancia entre define número de "clicks"
      m_numberOfClicks = Mathf.FloorToInt((m_target1.transform.position - m_target2.transform.position).magnitude / m_clickDistance);

      //Actualizar si toca cambiar
      UpdateSecondaryLine(m_firstRayInfo);
      UpdateSecondaryLine(m_secondRayInfo);
   }

   protected void UpdateMainLine(CRayInfo p_info)
   {
      LineRenderer renderer = p_info.m_line;
      renderer.SetVertexCount(2);
      renderer.SetPosition(0, m_target1.transform.position);
      renderer.SetPosition(1, m_target2.transform.position);
      UpdateTexCoords(p_info);
   }

   protected void UpdateTexCoords(CRayInfo p_info)
   {
      LineRenderer renderer = p_info.m_line;
      for (int i = 0; i < renderer.materials.Length; i++)
      {
         Material mat = renderer.materials[i];
         // Tiling is 1 / m_textureScale, independent of line length, and the offset scrolls with
         // time; both arrays need an entry per material.
         mat.SetTextureScale("_MainTex", new Vector2(1 / p_info.m_textureScale[i], 1));
         mat.SetTextureOffset("_MainTex", new Vector2(-Time.time * p_info.m_textureSpeed[i], 0));
      }
   }

   protected void UpdateSecondaryLine(CRayInfo p_info)
   {
      LineRenderer renderer = p_info.m_line;
      p_info.m_timeCounter += Time.deltaTime;

      // Once the timer passes the interval, the counter is wrapped back and a new random target
      // set is built from the current target positions and click count.
      if (p_info.m_timeCounter > p_info.m_timeBetweenSetChange)
      {
         p_info.m_timeCounter = CCriticalMath.Remainder(p_info.m_timeCounter, p_info.m_timeBetweenSetChange);

         //Crear la siguiente curva
         AnimationCurve2D actualCurve = CreateCurve2D(m_numberOfClicks, p_info.m_innerRadius, p_info.m_outerRadius);

         //Actualizar las curvas
         p_info.m_oldPointSet = p_info.m_newPointSet;
         p_info.m_newPointSet = ConvertCurveTo3D(actualCurve, 
            m_target1.transform.position, 
            m_target2.transform.position, 
            m_numberOfClicks, 
            m_pointsBetweenClicks,
            m_clickDistance);
      }

      // specTime runs from 0 toward 1 between swaps; the curve maps it to the blend weight, where
      // 0 shows the old set and 1 the new one.
      float specTime = p_info.m_timeCounter / p_info.m_timeBetweenSetChange;
      float actualT = p_info.m_interpolationCurve.Evaluate(specTime);

      // The sets differ in length when the click count changed between swaps, and only the points
      // they share are drawn.
      int numPoints = Mathf.Min(p_info.m_oldPointSet.Length, p_info.m_newPointSet.Length);
      renderer.SetVertexCount(numPoints);

      for (int i = 0; i < numPoints; i++)
      {
         renderer.SetPosition(i, (1 - actualT)*p_info.m_oldPointSet[i] + actualT*p_info.m_newPointSet[i]);
      }
   }

   /// <summary>
   /// Fills both sets at enable so the first frames have two sets to blend; both use the same click
   /// count from CalculateNumberOfClicks.
   /// </summary>
   protected void CreateStartingPointSet(CRayInfo p_info)
   {
      int numClicks;
      float distance = (m_target1.transform.position - m_target2.transform.position).magnitude;
      numClicks = CalculateNumberOfClicks(m_clickDistance, distance);

      //Crear la siguiente curva
      AnimationCurve2D actualCurve = CreateCurve2D(numClicks, p_info.m_innerRadius, p_info.m_outerRadius);
      p_info.m_oldPointSet = ConvertCurveTo3D(actualCurve, 
         m_target1.transform.position, 
         m_target2.transform.position, 
         numClicks, 
         m_pointsBetweenClicks,
         m_clickDistance);

      //Idem
      actualCurve = CreateCurve2D(numClicks, p_info.m_innerRadius, p_info.m_outerRadius);
      p_info.m_newPointSet = ConvertCurveTo3D(actualCurve, 
         m_target1.transform.position, 
         m_target2.transform.position, 
         numClicks, 
         m_pointsBetweenClicks,
         m_clickDistance);
   }

   /// <summary>
   /// Samples the curve at steps of 1/p_pointsBetweenClicks, giving (p_numClicks + 1) ×
   /// p_pointsBetweenClicks points, and maps curve time t to distance t × walkerTick along the
   /// line, so whole t values fall on the click keys. E.g. 2 clicks, 5 points between clicks and
   /// distance 9: 15 points, walkerTick 3, and the last sample at t = 2.8 lies 8.4 along.
   /// </summary>
   protected Vector3[] ConvertCurveTo3D(AnimationCurve2D p_curve, Vector3 p_start, Vector3 p_end, int p_numClicks, int p_pointsBetweenClicks, float p_clickDistance)
   {
      //Suponemos que los vertices están en la misma dirección de donde estamos mirando, y el eje y usa un vector general de referencia
      Vector3 actualPoint = p_start;
      Vector3 direction = p_end - p_start;
      float distance = direction.magnitude;
      direction = direction / distance;
      float diffT = 1.0f / (float)p_pointsBetweenClicks;
      Vector3 zDirection;

      Vector3 upVector = Vector3.up;
      // Crossing up with the line direction gives a horizontal sideways axis; the curve's x offset
      // moves along it and its y offset goes straight up.
      zDirection = Vector3.Cross(upVector, direction);

      float walker = 0;

      int totalPoints = (p_numClicks + 1) * p_pointsBetweenClicks;
      Vector3[] pointSet = new Vector3[totalPoints];

      float walkerTick = distance / (p_numClicks + 1);

      for (int i = 0; i < (p_numClicks + 1) * p_pointsBetweenClicks; i++)
      {
         Vector2 planePoint = p_curve.Evaluate(walker);
         actualPoint = p_start + walker * direction * walkerTick;
         actualPoint += planePoint.x * zDirection + planePoint.y * upVector;
         pointSet[i] = actualPoint;

         walker += diffT;
      }

      Debug.Log("Walker = " + walker);
      Debug.Log("NumClicks = " + p_numClicks);

      return pointSet;
   }

   /// <summary>
   /// Keys at 0 and p_numClicks + 1 are zero, so both ends sit on the line; each interior key i is
   /// a random point whose length lies between the inner and outer radius.
   /// </summary>
   protected AnimationCurve2D CreateCurve2D(int p_numClicks, float p_innerRadius, float p_outerRadius)
   {
      AnimationCurve2D curve = new AnimationCurve2D();
      curve.AddKey(0, Vector2.zero);

      for (int i = 1; i <= p_numClicks; i++)
      {
         Vector2 point = UnityEngine.Random.insideUnitCircle * (p_outerRadius - p_innerRadius);
         point += point.normalized * p_innerRadius;
         curve.AddKey(i, point);
      }

      curve.AddKey(p_numClicks + 1, Vector2.zero);

      return curve;
   }

   /// <summary>
   /// Floors distance / click distance, then drops one click when the leftover is between 0 and 1
   /// unit. E.g. click 2 with distance 9 gives 4 clicks and leftover 1, which is kept; distance 8.5
   /// gives leftover 0.5, so 3.
   /// </summary>
   protected int CalculateNumberOfClicks(float p_clickDistance, float p_distance)
   {
      int clicks = (int)(p_distance / p_clickDistance);
      float leftOver = p_distance - clicks * p_clickDistance;

      //No queremos que hayan cosas menores a click partiendo al medio
      if (leftOver > 0 && leftOver < 1)
      {
         clicks--;
      }
      return clicks;
   }
}

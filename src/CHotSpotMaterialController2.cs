/*
 * Drives a hot-spot material over time: OnEnable resets the transform and start time at full
 * alpha, and Update feeds elapsed time to the shader and, after m_lifeTime, fades alpha linearly
 * over m_fadeTime before destroying the object.
 */
using UnityEngine;

public class CHotSpotMaterialController2 : MonoBehaviour
{
   float m_startTime;
   Transform m_parent;

   public float m_lifeTime = 3;
   public float m_fadeTime = 1;

   void OnEnable()
   {
      transform.localScale = Vector3.one;
      transform.position = Vector3.zero;
      transform.rotation = Quaternion.identity;
      m_startTime = Time.time;
      UpdateGlowAlpha(1);
   }

   void Update () 
   {
      float t = Time.time - m_startTime;

      Material shader = renderer.material;
      shader.SetFloat("_TTime", t);

      if(t > m_lifeTime )
      {
         // E.g. lifetime 3 and fade 1: at t = 3.5 alpha is 0.5; Clamp01 makes it exactly 0 once t
         // reaches 4, which triggers the destroy.
         float res = Mathf.Clamp01(1 - (t-m_lifeTime) / m_fadeTime);
         UpdateGlowAlpha(res);
         if(res == 0)
         {
            Destroy(this.gameObject);
         }
      }
   }

   void UpdateGlowAlpha(float p_alpha)
   {
      Material shader = renderer.material;
      Color color = shader.GetColor("_FinalColor");
      color.a = p_alpha;
      shader.SetColor("_FinalColor", color ); 
   }
}
